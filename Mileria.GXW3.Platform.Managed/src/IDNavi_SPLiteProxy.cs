/*
 * Declares a broad managed contract for file, project directory, keyword, password, unit memory
 * and SLMP data operations. All of them sit behind one native pointer set by SetDataNavigator_SP.
 * Every member returns int, and GetLastError gives a further uint code through ref. Several
 * features come as Open, Run and Close groups. The SLMP members split sending into SetSLMPData and
 * SLMPCommandSendReceive, and receiving into GetSLMPSize and GetSLMPData.
 */
using System;

namespace Mileria.GXW3.Platform.Managed
{
    public interface IDNavi_SPLiteProxy
    {
	// Native Access
	int SetDataNavigator_SP(IntPtr NativePtr);

	int ReleaseDataNavigator_SP();

	int GetLastError(ref uint ulErrorCode);

	int CheckICKeywordQnA(string szKeyword, ref bool bCondition, short sGroup);

	/// <summary>
	/// lFileSize comes back by ref, and lpvMemoryData is a raw IntPtr; apart from
	/// SetDataNavigator_SP, this is the only member here that takes unmanaged memory rather than a
	/// byte array.
	/// </summary>
	int Open(   ref int lFileSize, short sOpenFlag, string szFileName, short sFileType, string sDrive, short sGroup,  int lStart, int lEnd, 
			int lRunWStep, int lStartIO, IntPtr lpvMemoryData, int lFlag, int lDeviceNumber );

	int ReleasePCAllFileList( );

	int ChkRealLoadRequest( );

	int ExpectPCAllFileList( );

	int IsValidFile_GPPA( string szFileName, short sFileType, uint ulPCType );

	/// <summary>
	/// The file's time and size come back through ref, ahead of the lookup arguments.
	/// </summary>
	int GetFileInf( ref DateTime Time,ref int lSize,  string szFileName, short sFileType, string szDrive, short sGroup );

	/// <summary>
	/// The memory data here is a managed byte array, unlike Open's IntPtr.
	/// </summary>
	int Copy( string szSrcFileName, string szDstFileName, short sFileType, string szDrive, short sGroup, int lStart, int llEnd, byte[] lpbMemoryData  );

	int Found( string szFileName, short sFileType, string szDrive, ref bool bResult, short sGroup );

	int Rename( string szOldFileName, string szNewFileName, short sFileType, string szDrive, short sGroup, int lStart, int lEnd, byte[] lpbMemoryData  );

	/// <summary>
	/// Time is passed by value while the many text outputs are ref strings, so only the strings and
	/// the ints are replaced for the caller.
	/// </summary>
	int GetProjectAttrRoughly( ref string szPath,  ref int lAttr,  DateTime Time, ref string szDirName, ref ushort usCpuTypeCode, ref string szCpuTypeName, ref string szSystemName, ref string szKikaiName, ref string szSystemTitle, ref string szKikaiTitle,  short sGroup, ref string szTitle );

	/// <summary>
	/// Delete, clear and copy of project directories share the lMode and lNestMax arguments.
	/// </summary>
	int DeleteProjectDir( string szDir, int lMode, int lNestMax, short sGroup );

	int ClearProjectDir( string szDir, int lMode, int lNestMax, short sGroup );

	int CopyProjectDir( string szSrcDir, string szDstDir, int lMode, int lNestMax, short sGroup );

	int GetKeyword( ref string szkey );

	int SetKeyword( string szkey );

	int KeywordRegist( string szNewKeyword, int lFlag, int lStatus );

	int KeywordFree( int lStatus );

	/// <summary>
	/// The single-level form uses one password string and a byte level; the 32 variants split it
	/// into read and write passwords.
	/// </summary>
	int SetFilePassword( string szFileName, short sFileType, string szDrive, short sGroup, string szPassword, byte bLevel, int lversion );

	int GetFilePassword( string szFileName, short sFileType, string szDrive, short sGroup, ref string szPassword, ref byte bLevel, int lversion );

	int FreeFilePassword( string szFileName, short sFileType, string szDrive, short sGroup, int lversion );

	int GetHeaderTitle( ref ST_COMMON_HEADER_SP stCommonHeaderDum, ref uint ulCpuType, ref string szCpuStr, ref uint ulcncttype );

	int GetTitle( ref string szTitle );

	int SetTitle( string szTitle );

	int RangeSetforPrgWrite( ushort[] usDeviceSet );

	int ResetKeyword( );

    /// <summary>
    /// This one-call form sits beside an Open, SetFileName, Run and Close set that returns the same
    /// keyword and level.
    /// </summary>
    int GetFilePasswordInformation( string szFileName, ref string szKeyword, ref byte bLebel);

    int GetFilePasswordInformationOpen();

    int GetFilePasswordInformationRun(ref string szKeyword, ref byte bLebel);

    int GetFilePasswordInformationClose();

    int GetFilePasswordInformationSetFileName(string szFileName, short sFileType);

    int KeywordRegistQnOpen();

    /// <summary>
    /// The Qn keyword members take a file name and a ushort file type, which KeywordRegist and
    /// KeywordFree do not take.
    /// </summary>
    int KeywordRegistQnRun( string szFileName, ushort usFileType, string szNewKeyword, int lFlag, int lStatus );

    int KeywordRegistQnClose();

    int KeywordFreeQnOpen();

    int KeywordFreeQnRun( string szFileName, ushort usFileType, int lStatus );

    int KeywordFreeQnClose();

    int RequestCancel();

    int GetRunProgramStepSize(string szFileName, ushort usProgramType, ref int lRunProgramStepSize);

    // --------------------
    // 再起動不要ビット対応
    // --------------------
    int SetSpecialUnitReadArea(int lStartIO, int lAddrees, int lReadSize, int lOffset);

    int SetMemoryReadArea(int lAddrees, int lReadSize);

    int SetSpecialUnitWriteArea(int lStartIO, int lAddrees, int lOffset);

    int SetMemoryWriteArea(int lAddrees);

    /// <summary>
    /// GetSpecialUnitInfForR takes the same arguments; both return a capacity and an offset through
    /// ref.
    /// </summary>
    int GetSpecialUnitInf(ref int lSpeCap, ref int lOffset, int lStartIO, ushort usSeries, ushort usQUnitChk );

    int GetSpecialUnitInfForR(ref int lSpeCap, ref int lOffset, int lStartIO, ushort usSeries, ushort usQUnitChk );

    /// <summary>
    /// The byte array is passed with the device start number and count given separately.
    /// </summary>
    int PutSBRun(int lStartDevNo, int lDevTen, int lIONo, Byte[] bBufList, int lNetKind, ushort usSeries);

    int SetBinaryAddress(int lOffset);

	// GBde21023対応
	int QUnitRandomRead(ref int lAddress, ref UInt16 usSize, Byte bBlockSize, int lIONumber, int lDestinationIONumber, int ReciveDataSize);

	/// <summary>
	/// One block is written from a ref address and size; the three-step form
	/// QUnitRandomWriteAreaStart, QUnitRandomWriteRun and QUnitRandomWriteAreaEnd takes the same
	/// area arguments at both ends.
	/// </summary>
	int QUnitRandomWrite(ref int lAddress, ref UInt16 usSize, Byte bBlockSize, ref int lBlockAddress, ref Byte bBlockDataSize, Byte[] bBlockData, int lIONumber, int lDestinationIONumber, Int32 lReciveDataSize);

	int QUnitRandomWriteAreaStart(ref int lAddress, ref UInt16 usSize, int lIONumber, int lDestinationIONumber);

	/// <summary>
	/// BlockData is ref here but taken by value in QUnitRandomWrite.
	/// </summary>
	int QUnitRandomWriteRun(Byte bBlockSize, ref int lBlockAddress, ref UInt16 usBlockSize, ref Byte[] BlockData, int lIONumber, int lDestinationIONumber);

	int QUnitRandomWriteAreaEnd(ref int lAddress, ref UInt16 usSize, int lIONumber, int lDestinationIONumber);

	/// <summary>
	/// Same search arguments as Found but with the group first and no ref result in the middle.
	/// </summary>
	int ProjectDataFind(short sGroup, string szFileName, short sFileType, string szDrive, ref bool bResult);

	int SetFilePassword32( string szFileName, short sFileType, string szDrive, short sGroup, byte bLevel32, string szReadPassword32, string szWritePassword32, int lversion );

	int GetFilePassword32( string szFileName, short sFileType, string szDrive, short sGroup, ref byte bLevel32, ref string szReadPassword32, ref string szWritePassword32, int lversion);

	int FreeFilePassword32( string szFileName, short sFileType, string szDrive, short sGroup, byte bLevel32, int lversion );

	//-----------------------------------
	// SP_SLMPCommxxx
	//-----------------------------------
	int SLMPCommunicationOpen();

	int SLMPCommunicationClose();

	/// <summary>
	/// The size is passed separately from the array.
	/// </summary>
	int SetSLMPData(int lSLMPDataSize, byte[] bSLMPDataList);

    int GetSLMPSize(ref int lSize);

    /// <summary>
    /// Offset and size are both ref, so the implementation can update them as well as the data;
    /// GetSLMPSize reports a size on its own.
    /// </summary>
    int GetSLMPData(ref int lOffset, ref int lSize, ref byte[] bSLMPDataList);

    int SLMPCommandSendReceive(int lNetworkNumber,int lStationNumber,int lIONumber,int lReadSize);

	/// <summary>
	/// Like Found, but addressed by an I/O number instead of a drive and group.
	/// </summary>
	int FoundUnit( int lIONumber, string szFileName, short sFileType, ref bool bResult );	

	}
}

/*
 * Declares file operations on a connected target and on the PC side. Each returns an int status
 * and passes results back by ref. Listing is split into PrepareData members, which return a count
 * through ref int, and GetData members, which fill a ref array. Read, Write, GetSize, GetProgress
 * and Close take no file argument, so they act on state held inside the implementation rather than
 * on a file named in the call. Members ending in _PC take no drive string.
 */
namespace Mileria.GXW3.Platform.Managed
{
    using System;

    public interface IDNavi_FileOperationLiteProxy
    {
        int Close();
        int ClearPCFileListCash();
        /// <summary>
        /// szDir comes back by ref, apart from the szDirName input. bProjectInf is raw bytes whose
        /// layout is not defined here.
        /// </summary>
        int CreateProjectDir(ref string szDir, string szDirName, int lMode, short sGroup, byte[] bProjectInf);
        int CloseICImage(short sGroup);
        int Delete(string szFileName, short sFileType, string szDrive, short sGroup);
        /// <summary>
        /// DeleteUnit, PartsReadUnit and GetRecoderUnitFileList address a unit by lIONumber instead
        /// of by drive and group.
        /// </summary>
        int DeleteUnit(int lIONumber, string szFileName, short sFileType);
        int Delete_PC(string szFileName, short sFileType, short sGroup);
        int Find(string szFileName, short sFileType, string szDrive, ref bool bResult, short sGroup);
        int Find_PC(string szFileName, short sFileType, ref bool bResult, short sGroup);
        int GetAllFileListEX_PC_GetData(ref ST_FILELIST[] stFileList);
        int GetAllFileListEX_PC_PrepareData(ref int lFileCount, short sGroup);
        int GetAllFileList_GetData(ref ST_FILELIST[] stFileList);
        int GetAllFileList_PC_GetData(ref ST_FILELIST[] stFileList);
        int GetAllFileList_PC_GetDataForLFN(ref ST_FILELIST[] stFileList);
        int GetAllFileList_PC_PrepareData(ref int lFileCount, short sGroup);
        /// <summary>
        /// The ForLFN forms take a directory name instead of a group ID. The _WithoutTitle form has
        /// the same inputs.
        /// </summary>
        int GetAllFileList_PC_PrepareDataForLFN(string szDirectoryName, ref int lFileCount);
        int GetAllFileList_PC_PrepareDataForLFN_WithoutTitle(string szDirectoryName, ref int lFileCount);
        int GetAllFileList_PrepareData(ref int lFileCount, string szDrive, short sGroup);
        int GetAllFileList_SizeLimitation_GetData(ref ST_FILELIST[] stFileList);
        /// <summary>
        /// ulLimitSize is a uint, and three uint counters come back alongside the file count, one
        /// for each omission reason named in their parameters.
        /// </summary>
        int GetAllFileList_SizeLimitation_PrepareData(ref int lFileCount, string szDrive, short sGroup, uint ulLimitSize, ref uint ulOmitNum_LargeSize, ref uint ulOmitNum_LongFimeName, ref uint ulOmitNum_HiddenFile);
        int GetCommonHeader(string szFileName, short sFileType, string szDrive, short sGroup, ref byte[] bBuf);
        int GetCommonHeader_PC(string szFileName, short sFileType, ref byte[] bBuf);
        /// <summary>
        /// lSize is an int, so a size above 2,147,483,647 bytes cannot be represented in this
        /// result.
        /// </summary>
        int GetFileAttr(ref DateTime dtTime, ref int lSize, string szFileName, short sFileType, string szDrive, short sGroup);
        int GetFileAttr_IC_IMG(ref DateTime dtTime, ref int lSize, string szFileName, short sFileType, short sGroup);
        int GetFileList_GetData(ref string[] szFiles);
        int GetFileList_PC_GetData(ref string[] szFiles);
        /// <summary>
        /// The file names and lFileCount are passed separately, and the signature does not tie
        /// lFileCount to szFiles.Length. lListCount comes back by ref.
        /// </summary>
        int GetFileList_PC_PrepareData(string[] szFiles, int lFileCount, ref int lListCount, short sFileType, short sGroup);
        int GetFileList_PrepareData(string[] szFiles, int lFileCount, ref int lListCount, short sFileType, string szDrive, short sGroup);
        int GetFileList_UNIV_GetData(ref string[] szFiles);
        int GetFileList_UNIV_PrepareData(string[] szFiles, int lFileCount, ref int lListCount, string szExtention, string szDrive, short sGroup);
        int GetHeaderInf(ref string szTitle, ref int lCpuType, ref ushort usPrgType, string szFileName, short sFileType, string szDrive, short sGroup);
        int GetHeaderInfEx(ref string szTitle, ref int lCpuType, ref ushort usPrgType, ref ushort usLangType, string szFileName, short sFileType, string szDrive, short sGroup);
        int GetHeaderInf_PC(ref string szTitle, ref int lCpuType, ref ushort usPrgType, string szFileName, short sFileType, short sGroup);
        int GetPcMemoryTitle(ref ST_COMMON_HEADER stCommonHeaderDum, ref uint ulCpuType, ref string szCpuStr, ref uint ulCncttype);
        int GetProgress(ref int lplProgress);
        int GetProjectAttr(ref string szPath, ref int lplAttr, ref DateTime dtUTime, ref string szDirName, ref ushort usCpuTypeCode, ref string szCpuTypeName, ref string szSystemName, ref string szKikaiName, ref string szSystemTitle, ref string szKikaiTitle, short sGroup, ref string szTitle2);
        int GetRecoderUnitFileList(int lIONumber, string szDirectoryName, ref int lFileCount);
        int GetRecoderUnitFileList_GetData(ref ST_FILELIST[] stFileList);
        int GetRunProgramStepSize_IC(string szFileName, short sFileType, string szDrive, short sGroup, ref int lRunProgramStepSize);
        int GetSize(ref int lplSize);
        int GetTopComment_IEC1131(ref string szComment, int lCommentBufSize, string szFileName, short sFileType, string szDrive, short sGroup);
        /// <summary>
        /// enumCardType and enumRegion are plain uints, so no enum type checks their values.
        /// </summary>
        int OpenICImage(short sOpenFlag, int lEsPcType, uint enumCardType, string szFileName, string szPath, string szTempDir, uint enumRegion, short sGroup);
        int OpenStandardFile(short sOpenFlag, string szFileName, short sFileType, short sGroup, string szDrive);
        int OpenProgram(short sOpenFlag, string szFileName, short sFileType, short sGroup, string szDrive, int lRunWStep, int lStartStepNo, int lEndStepNo);
        int OpenFileRegister(short sOpenFlag, string szFileName, short sFileType, short sGroup, string szDrive, int lStartDeviceNo, int lReadNumber);
        /// <summary>
        /// The read data comes back in a ref array that may be replaced, with lReadMemoryDataSize
        /// passed alongside, so read the array's Length after the call.
        /// </summary>
        int OpenDeviceMemory(short sOpenFlag, string szFileName, short sFileType, short sGroup, string szDrive, ref byte[] lpbReadMemoryData, int lReadMemoryDataSize);
        int PartsReadUnit(int lIONumber, string szFileName, short sFileType, int lOffsetAddress, int lReadSize, ref byte[] PartsDataList);
        /// <summary>
        /// lBufSize is an input and lReadSize comes back, so use the returned count rather than the
        /// whole array's Length.
        /// </summary>
        int Read(ref byte[] bBuf, int lBufSize, ref int lReadSize);
        int ReleaseFileOperation();
        int SetFileOperation(IntPtr NativePtr);
        int SetDevRangeForPrgWrite(ushort[] usDeviceSet);
        int SetHeaderInf(string szTitle, int lCpuType, ushort usPrgType, string szFileName, short sFileType, string szDrive, short sGroup);
        int SetHeaderInf_PC(string szTitle, int lCpuType, ushort usPrgType, string szFileName, short sFileType, short sGroup);
        /// <summary>
        /// lDataSize is passed apart from bBuf and can differ from bBuf.Length, so keep it within
        /// the array.
        /// </summary>
        int Write(byte[] bBuf, int lDataSize);
    }
}

/*
 * Gives DNavi_FileOperationLiteProxy its file, project, header and IC-image operations, each
 * answering with the result of Fail. Fail asks the navigator resolved from the handle field for
 * the unsupported error or, when there is none, returns the engine constant. The list members come
 * in pairs: a count from PrepareData and a list from GetData. Here both halves fail independently,
 * and GetData does not require PrepareData to have run first. Open, Read, Write and Close keep no
 * open-file state between calls, no ref argument or array is written, and ReleaseFileOperation
 * alone returns 0.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mileria.GXW3.Platform.Native;

namespace Mileria.GXW3.Platform.Managed
{
    /// <summary>
    /// The DNavi_FileOperationLiteProxy members the native engine offers that have no device behind them here: each
    /// fails with CommunicationEngine.NotSupported (releases succeed).
    /// </summary>
    public partial class DNavi_FileOperationLiteProxy
    {
        /// <summary>The native navigator behind this proxy, or null before it is set.</summary>
        private unsafe DataNavigator Navigator
        {
            // Read fresh on each call, so if the handle field changes, the next Fail call follows
            // it.
            get { return CommunicationEngine.FromHandle((IntPtr)m_lpIDNavi_FileOperationLiteProxy); }
        }

        /// <summary>Records and returns the error of an operation the engine cannot run here.</summary>
        private int Fail()
        {
            DataNavigator navi = Navigator;
            // Both branches yield an error code; which one depends only on whether FromHandle
            // finds a navigator for the handle at that moment.
            return navi != null ? navi.Unsupported() : CommunicationEngine.NotSupported;
        }

        public virtual int Close()
        {
            // No Open member opens anything, and Close fails the same way whether or not one was
            // called first.
            return Fail();
        }

        public virtual int ClearPCFileListCash()
        {
            return Fail();
        }

        /// <summary>
        /// szDir keeps the caller's string, and bProjectInf is neither read nor checked for null.
        /// </summary>
        public virtual int CreateProjectDir(ref string szDir, string szDirName, int lMode, short sGroup, byte[] bProjectInf)
        {
            return Fail();
        }

        public virtual int CloseICImage(short sGroup)
        {
            return Fail();
        }

        public virtual int Delete(string szFileName, short sFileType, string szDrive, short sGroup)
        {
            return Fail();
        }

        public virtual int DeleteUnit(int lIONumber, string szFileName, short sFileType)
        {
            return Fail();
        }

        public virtual int Delete_PC(string szFileName, short sFileType, short sGroup)
        {
            return Fail();
        }

        /// <summary>
        /// bResult is not written, so a caller that starts it at false cannot tell "not found" from
        /// "not supported" without the returned code.
        /// </summary>
        public virtual int Find(string szFileName, short sFileType, string szDrive, ref bool bResult, short sGroup)
        {
            return Fail();
        }

        public virtual int Find_PC(string szFileName, short sFileType, ref bool bResult, short sGroup)
        {
            return Fail();
        }

        public virtual int GetAllFileListEX_PC_GetData(ref ST_FILELIST[] stFileList)
        {
            return Fail();
        }

        /// <summary>
        /// lFileCount stays at the caller's value. Sizing an ST_FILELIST array from it after this
        /// call yields whatever was passed in; for example, 0 gives an empty array.
        /// </summary>
        public virtual int GetAllFileListEX_PC_PrepareData(ref int lFileCount, short sGroup)
        {
            return Fail();
        }

        /// <summary>
        /// stFileList is not replaced, so a null reference passed in is still null and an existing
        /// array keeps its contents.
        /// </summary>
        public virtual int GetAllFileList_GetData(ref ST_FILELIST[] stFileList)
        {
            return Fail();
        }

        public virtual int GetAllFileList_PC_GetData(ref ST_FILELIST[] stFileList)
        {
            return Fail();
        }

        public virtual int GetAllFileList_PC_GetDataForLFN(ref ST_FILELIST[] stFileList)
        {
            return Fail();
        }

        public virtual int GetAllFileList_PC_PrepareData(ref int lFileCount, short sGroup)
        {
            return Fail();
        }

        public virtual int GetAllFileList_PC_PrepareDataForLFN(string szDirectoryName, ref int lFileCount)
        {
            return Fail();
        }

        public virtual int GetAllFileList_PC_PrepareDataForLFN_WithoutTitle(string szDirectoryName, ref int lFileCount)
        {
            return Fail();
        }

        public virtual int GetAllFileList_PrepareData(ref int lFileCount, string szDrive, short sGroup)
        {
            return Fail();
        }

        public virtual int GetAllFileList_SizeLimitation_GetData(ref ST_FILELIST[] stFileList)
        {
            return Fail();
        }

        /// <summary>
        /// None of the three omit counters is reset, so each keeps the value the caller passed, and
        /// ulLimitSize has no effect.
        /// </summary>
        public virtual int GetAllFileList_SizeLimitation_PrepareData(ref int lFileCount, string szDrive, short sGroup, uint ulLimitSize, ref uint ulOmitNum_LargeSize, ref uint ulOmitNum_LongFimeName, ref uint ulOmitNum_HiddenFile)
        {
            return Fail();
        }

        public virtual int GetCommonHeader(string szFileName, short sFileType, string szDrive, short sGroup, ref byte[] bBuf)
        {
            return Fail();
        }

        public virtual int GetCommonHeader_PC(string szFileName, short sFileType, ref byte[] bBuf)
        {
            return Fail();
        }

        /// <summary>
        /// dtTime keeps its incoming value, which is DateTime's default if the caller did not set
        /// it, and lSize is left unchanged too.
        /// </summary>
        public virtual int GetFileAttr(ref DateTime dtTime, ref int lSize, string szFileName, short sFileType, string szDrive, short sGroup)
        {
            return Fail();
        }

        public virtual int GetFileAttr_IC_IMG(ref DateTime dtTime, ref int lSize, string szFileName, short sFileType, short sGroup)
        {
            return Fail();
        }

        public virtual int GetFileList_GetData(ref string[] szFiles)
        {
            return Fail();
        }

        public virtual int GetFileList_PC_GetData(ref string[] szFiles)
        {
            return Fail();
        }

        public virtual int GetFileList_PC_PrepareData(string[] szFiles, int lFileCount, ref int lListCount, short sFileType, short sGroup)
        {
            return Fail();
        }

        /// <summary>
        /// szFiles is not read, so lFileCount need not match its length, and lListCount is left as
        /// passed.
        /// </summary>
        public virtual int GetFileList_PrepareData(string[] szFiles, int lFileCount, ref int lListCount, short sFileType, string szDrive, short sGroup)
        {
            return Fail();
        }

        public virtual int GetFileList_UNIV_GetData(ref string[] szFiles)
        {
            return Fail();
        }

        public virtual int GetFileList_UNIV_PrepareData(string[] szFiles, int lFileCount, ref int lListCount, string szExtention, string szDrive, short sGroup)
        {
            return Fail();
        }

        public virtual int GetHeaderInf(ref string szTitle, ref int lCpuType, ref ushort usPrgType, string szFileName, short sFileType, string szDrive, short sGroup)
        {
            return Fail();
        }

        public virtual int GetHeaderInfEx(ref string szTitle, ref int lCpuType, ref ushort usPrgType, ref ushort usLangType, string szFileName, short sFileType, string szDrive, short sGroup)
        {
            return Fail();
        }

        public virtual int GetHeaderInf_PC(ref string szTitle, ref int lCpuType, ref ushort usPrgType, string szFileName, short sFileType, short sGroup)
        {
            return Fail();
        }

        public virtual int GetPcMemoryTitle(ref ST_COMMON_HEADER stCommonHeaderDum, ref uint ulCpuType, ref string szCpuStr, ref uint ulCncttype)
        {
            return Fail();
        }

        /// <summary>
        /// lplProgress is not updated, so a polling loop waiting for it to reach a target will
        /// never see it move; the return code is the only signal.
        /// </summary>
        public virtual int GetProgress(ref int lplProgress)
        {
            return Fail();
        }

        /// <summary>
        /// None of the eleven ref results is assigned, and sGroup, the only plain input, is
        /// ignored.
        /// </summary>
        public virtual int GetProjectAttr(ref string szPath, ref int lplAttr, ref DateTime dtUTime, ref string szDirName, ref ushort usCpuTypeCode, ref string szCpuTypeName, ref string szSystemName, ref string szKikaiName, ref string szSystemTitle, ref string szKikaiTitle, short sGroup, ref string szTitle2)
        {
            return Fail();
        }

        public virtual int GetRecoderUnitFileList(int lIONumber, string szDirectoryName, ref int lFileCount)
        {
            return Fail();
        }

        public virtual int GetRecoderUnitFileList_GetData(ref ST_FILELIST[] stFileList)
        {
            return Fail();
        }

        public virtual int GetRunProgramStepSize_IC(string szFileName, short sFileType, string szDrive, short sGroup, ref int lRunProgramStepSize)
        {
            return Fail();
        }

        public virtual int GetSize(ref int lplSize)
        {
            return Fail();
        }

        public virtual int GetTopComment_IEC1131(ref string szComment, int lCommentBufSize, string szFileName, short sFileType, string szDrive, short sGroup)
        {
            return Fail();
        }

        /// <summary>
        /// Fails before szPath or szTempDir is used, so this call creates no temporary files.
        /// </summary>
        public virtual int OpenICImage(short sOpenFlag, int lEsPcType, uint enumCardType, string szFileName, string szPath, string szTempDir, uint enumRegion, short sGroup)
        {
            return Fail();
        }

        public virtual int OpenStandardFile(short sOpenFlag, string szFileName, short sFileType, short sGroup, string szDrive)
        {
            return Fail();
        }

        public virtual int OpenProgram(short sOpenFlag, string szFileName, short sFileType, short sGroup, string szDrive, int lRunWStep, int lStartStepNo, int lEndStepNo)
        {
            return Fail();
        }

        public virtual int OpenFileRegister(short sOpenFlag, string szFileName, short sFileType, short sGroup, string szDrive, int lStartDeviceNo, int lReadNumber)
        {
            return Fail();
        }

        /// <summary>
        /// lpbReadMemoryData is not filled; the buffer and lReadMemoryDataSize come back unchanged.
        /// </summary>
        public virtual int OpenDeviceMemory(short sOpenFlag, string szFileName, short sFileType, short sGroup, string szDrive, ref byte[] lpbReadMemoryData, int lReadMemoryDataSize)
        {
            return Fail();
        }

        public virtual int PartsReadUnit(int lIONumber, string szFileName, short sFileType, int lOffsetAddress, int lReadSize, ref byte[] PartsDataList)
        {
            return Fail();
        }

        /// <summary>
        /// bBuf is not filled and lReadSize is not set. A read loop that stops when lReadSize is 0
        /// must check the returned code first, or it may keep looping on its own starting value.
        /// </summary>
        public virtual int Read(ref byte[] bBuf, int lBufSize, ref int lReadSize)
        {
            return Fail();
        }

        public virtual int ReleaseFileOperation()
        {
            // Returns 0 without calling Navigator, so releasing succeeds even when the handle
            // resolves to no navigator.
            return 0;
        }

        public virtual int SetDevRangeForPrgWrite(ushort[] usDeviceSet)
        {
            return Fail();
        }

        public virtual int SetHeaderInf(string szTitle, int lCpuType, ushort usPrgType, string szFileName, short sFileType, string szDrive, short sGroup)
        {
            return Fail();
        }

        public virtual int SetHeaderInf_PC(string szTitle, int lCpuType, ushort usPrgType, string szFileName, short sFileType, short sGroup)
        {
            return Fail();
        }

        /// <summary>
        /// lDataSize is not compared with bBuf's length; nothing is written and the call fails
        /// regardless.
        /// </summary>
        public virtual int Write(byte[] bBuf, int lDataSize)
        {
            return Fail();
        }
    }
}

/*
 * Resolves this proxy's native handle to a DataNavigator and sends every file, keyword, password,
 * special-unit, Q unit and SLMP member to Fail. Only ReleaseDataNavigator_SP and
 * ReleasePCAllFileList return 0 directly. No method reads its arguments or writes its ref
 * parameters, so each ref value comes back exactly as passed and only the return code reports the
 * outcome. Open, Run and Close sequences keep no state between calls, so a later step never sees
 * an earlier one.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mileria.GXW3.Platform.Native;

namespace Mileria.GXW3.Platform.Managed
{
    /// <summary>
    /// The DNavi_SPLiteProxy members the native engine offers that have no device behind them here: each
    /// fails with CommunicationEngine.NotSupported (releases succeed).
    /// </summary>
    public partial class DNavi_SPLiteProxy
    {
        /// <summary>The native navigator behind this proxy, or null before it is set.</summary>
        private unsafe DataNavigator Navigator
        {
            // Cast from the native pointer field and resolved on every read. A null result means
            // no navigator is attached and sends Fail down its constant branch.
            get { return CommunicationEngine.FromHandle((IntPtr)m_lpIDNavi_SPLite); }
        }

        /// <summary>Records and returns the error of an operation the engine cannot run here.</summary>
        private int Fail()
        {
            DataNavigator navi = Navigator;
            // Returns navi.Unsupported()'s code when a navigator exists; otherwise it returns the
            // NotSupported constant and nothing is recorded.
            return navi != null ? navi.Unsupported() : CommunicationEngine.NotSupported;
        }

        public virtual int ReleaseDataNavigator_SP()
        {
            // Returns 0 with or without a navigator and releases nothing.
            return 0;
        }

        public virtual int CheckICKeywordQnA(string szKeyword, ref bool bCondition, short sGroup)
        {
            return Fail();
        }

        public virtual int Open( ref int lFileSize, short sOpenFlag, string szFileName, short sFileType, string sDrive, short sGroup, int lStart, int lEnd, int lRunWStep, int lStartIO, IntPtr lpvMemoryData, int lFlag, int lDeviceNumber )
        {
            // lpvMemoryData is neither read nor freed, so the memory behind it stays with the
            // caller, and lFileSize keeps its incoming value.
            return Fail();
        }

        public virtual int ReleasePCAllFileList( )
        {
            // Returns 0 although ExpectPCAllFileList never builds a list, so it can be called in
            // any order relative to that method.
            return 0;
        }

        public virtual int ChkRealLoadRequest( )
        {
            return Fail();
        }

        public virtual int ExpectPCAllFileList( )
        {
            return Fail();
        }

        public virtual int IsValidFile_GPPA( string szFileName, short sFileType, uint ulPCType )
        {
            return Fail();
        }

        public virtual int GetFileInf( ref DateTime Time,ref int lSize, string szFileName, short sFileType, string szDrive, short sGroup )
        {
            // Time and lSize are left as passed, so a caller reading them without checking the
            // return gets its own values back.
            return Fail();
        }

        public virtual int Copy( string szSrcFileName, string szDstFileName, short sFileType, string szDrive, short sGroup, int lStart, int llEnd, byte[] lpbMemoryData )
        {
            return Fail();
        }

        public virtual int Found( string szFileName, short sFileType, string szDrive, ref bool bResult, short sGroup )
        {
            // bResult is not written, so a false passed in does not mean the file is absent.
            return Fail();
        }

        public virtual int Rename( string szOldFileName, string szNewFileName, short sFileType, string szDrive, short sGroup, int lStart, int lEnd, byte[] lpbMemoryData )
        {
            return Fail();
        }

        public virtual int GetProjectAttrRoughly( ref string szPath, ref int lAttr, DateTime Time, ref string szDirName, ref ushort usCpuTypeCode, ref string szCpuTypeName, ref string szSystemName, ref string szKikaiName, ref string szSystemTitle, ref string szKikaiTitle, short sGroup, ref string szTitle )
        {
            // None of the ten ref outputs is assigned, so strings passed in as null stay null.
            return Fail();
        }

        public virtual int DeleteProjectDir( string szDir, int lMode, int lNestMax, short sGroup )
        {
            // The directory is not touched, and lMode and lNestMax are not checked.
            return Fail();
        }

        public virtual int ClearProjectDir( string szDir, int lMode, int lNestMax, short sGroup )
        {
            return Fail();
        }

        public virtual int CopyProjectDir( string szSrcDir, string szDstDir, int lMode, int lNestMax, short sGroup )
        {
            return Fail();
        }

        public virtual int GetKeyword( ref string szkey )
        {
            // szkey stays as passed, and SetKeyword does not keep its argument for it to return.
            return Fail();
        }

        public virtual int SetKeyword( string szkey )
        {
            return Fail();
        }

        public virtual int KeywordRegist( string szNewKeyword, int lFlag, int lStatus )
        {
            return Fail();
        }

        public virtual int KeywordFree( int lStatus )
        {
            return Fail();
        }

        public virtual int SetFilePassword( string szFileName, short sFileType, string szDrive, short sGroup, string szPassword, byte bLevel, int lversion )
        {
            return Fail();
        }

        /// <summary>
        /// szPassword and bLevel are left as passed.
        /// </summary>
        public virtual int GetFilePassword( string szFileName, short sFileType, string szDrive, short sGroup, ref string szPassword, ref byte bLevel, int lversion )
        {
            return Fail();
        }

        public virtual int FreeFilePassword( string szFileName, short sFileType, string szDrive, short sGroup, int lversion )
        {
            return Fail();
        }

        public virtual int GetHeaderTitle( ref ST_COMMON_HEADER_SP stCommonHeaderDum, ref uint ulCpuType, ref string szCpuStr, ref uint ulcncttype )
        {
            return Fail();
        }

        public virtual int RangeSetforPrgWrite( ushort[] usDeviceSet )
        {
            return Fail();
        }

        public virtual int ResetKeyword( )
        {
            return Fail();
        }

        public virtual int GetFilePasswordInformation( string szFileName, ref string szKeyword, ref byte bLebel)
        {
            return Fail();
        }

        public virtual int GetFilePasswordInformationOpen()
        {
            // Open, SetFileName, Run and Close for password information all go to Fail and share
            // no state, so Run never sees a file name set earlier.
            return Fail();
        }

        public virtual int GetFilePasswordInformationRun(ref string szKeyword, ref byte bLebel)
        {
            return Fail();
        }

        public virtual int GetFilePasswordInformationClose()
        {
            return Fail();
        }

        public virtual int GetFilePasswordInformationSetFileName(string szFileName, short sFileType)
        {
            return Fail();
        }

        public virtual int KeywordRegistQnOpen()
        {
            // The Qn keyword register and free sequences behave the same way: each step goes to
            // Fail on its own.
            return Fail();
        }

        public virtual int KeywordRegistQnRun( string szFileName, ushort usFileType, string szNewKeyword, int lFlag, int lStatus )
        {
            return Fail();
        }

        public virtual int KeywordRegistQnClose()
        {
            return Fail();
        }

        public virtual int KeywordFreeQnOpen()
        {
            return Fail();
        }

        public virtual int KeywordFreeQnRun( string szFileName, ushort usFileType, int lStatus )
        {
            return Fail();
        }

        public virtual int KeywordFreeQnClose()
        {
            return Fail();
        }

        public virtual int RequestCancel()
        {
            // Goes to Fail even though nothing here is ever started.
            return Fail();
        }

        public virtual int GetRunProgramStepSize(string szFileName, ushort usProgramType, ref int lRunProgramStepSize)
        {
            return Fail();
        }

        public virtual int SetSpecialUnitReadArea(int lStartIO, int lAddrees, int lReadSize, int lOffset)
        {
            // None of the read or write area values is stored, so these setters leave nothing for
            // later calls.
            return Fail();
        }

        public virtual int SetMemoryReadArea(int lAddrees, int lReadSize)
        {
            return Fail();
        }

        public virtual int SetSpecialUnitWriteArea(int lStartIO, int lAddrees, int lOffset)
        {
            return Fail();
        }

        public virtual int SetMemoryWriteArea(int lAddrees)
        {
            return Fail();
        }

        public virtual int GetSpecialUnitInf(ref int lSpeCap, ref int lOffset, int lStartIO, ushort usSeries, ushort usQUnitChk )
        {
            // lSpeCap and lOffset keep their incoming values.
            return Fail();
        }

        public virtual int GetSpecialUnitInfForR(ref int lSpeCap, ref int lOffset, int lStartIO, ushort usSeries, ushort usQUnitChk )
        {
            return Fail();
        }

        public virtual int PutSBRun(int lStartDevNo, int lDevTen, int lIONo, Byte[] bBufList, int lNetKind, ushort usSeries)
        {
            return Fail();
        }

        public virtual int SetBinaryAddress(int lOffset)
        {
            return Fail();
        }

        public virtual int QUnitRandomRead(ref int lAddress, ref UInt16 usSize, Byte bBlockSize, int lIONumber, int lDestinationIONumber, int ReciveDataSize)
        {
            // lAddress and usSize keep their incoming values even though they are ref.
            return Fail();
        }

        public virtual int QUnitRandomWrite(ref int lAddress, ref UInt16 usSize, Byte bBlockSize, ref int lBlockAddress, ref Byte bBlockDataSize, Byte[] bBlockData, int lIONumber, int lDestinationIONumber, Int32 lReciveDataSize)
        {
            return Fail();
        }

        public virtual int QUnitRandomWriteAreaStart(ref int lAddress, ref UInt16 usSize, int lIONumber, int lDestinationIONumber)
        {
            return Fail();
        }

        public virtual int QUnitRandomWriteRun(Byte bBlockSize, ref int lBlockAddress, ref UInt16 usBlockSize, ref Byte[] BlockData, int lIONumber, int lDestinationIONumber)
        {
            // BlockData is ref, but the array reference is never replaced. The Q unit write area
            // start, run and end steps share no state.
            return Fail();
        }

        public virtual int QUnitRandomWriteAreaEnd(ref int lAddress, ref UInt16 usSize, int lIONumber, int lDestinationIONumber)
        {
            return Fail();
        }

        public virtual int ProjectDataFind(short sGroup, string szFileName, short sFileType, string szDrive, ref bool bResult)
        {
            return Fail();
        }

        public virtual int SetFilePassword32( string szFileName, short sFileType, string szDrive, short sGroup, byte bLevel32, string szReadPassword32, string szWritePassword32, int lversion )
        {
            return Fail();
        }

        public virtual int GetFilePassword32( string szFileName, short sFileType, string szDrive, short sGroup, ref byte bLevel32, ref string szReadPassword32, ref string szWritePassword32, int lversion)
        {
            // bLevel32 and both password strings are left as passed.
            return Fail();
        }

        public virtual int FreeFilePassword32( string szFileName, short sFileType, string szDrive, short sGroup, byte bLevel32, int lversion )
        {
            return Fail();
        }

        public virtual int SLMPCommunicationOpen()
        {
            return Fail();
        }

        public virtual int SLMPCommunicationClose()
        {
            return Fail();
        }

        public virtual int SetSLMPData(int lSLMPDataSize, byte[] bSLMPDataList)
        {
            // The SLMP data passed in is not kept, so GetSLMPData has nothing to return.
            return Fail();
        }

        public virtual int GetSLMPSize(ref int lSize)
        {
            return Fail();
        }

        public virtual int GetSLMPData(ref int lOffset, ref int lSize, ref byte[] bSLMPDataList)
        {
            // lOffset, lSize and the bSLMPDataList reference are left as passed. GetSLMPSize
            // likewise leaves lSize unchanged, so neither can size a buffer here.
            return Fail();
        }

        public virtual int SLMPCommandSendReceive(int lNetworkNumber,int lStationNumber,int lIONumber,int lReadSize)
        {
            // Goes to Fail whether or not SLMPCommunicationOpen was called first, since that call
            // changes nothing.
            return Fail();
        }

        public virtual int FoundUnit( int lIONumber, string szFileName, short sFileType, ref bool bResult )
        {
            // bResult keeps the caller's value, so it should only be read after a zero return.
            return Fail();
        }
    }
}

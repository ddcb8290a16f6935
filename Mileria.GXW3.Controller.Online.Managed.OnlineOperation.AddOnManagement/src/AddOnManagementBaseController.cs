/*
 * Runs add-on file operations on a connected unit through a DNavi client proxy: it identifies the
 * unit, selects drives, lists files, reads free capacity, reads, writes and deletes files, and
 * registers add-on install or uninstall events. Each operation first fetches the shared
 * m_DnaviClient through GetUnitDiagnosticsDNavi and returns -1 (or false) when it is null, so
 * Initialize or CreateDnaviClient must run first. Each operation then obtains a sub-proxy, makes
 * one call and releases that proxy in a finally block. Transfers follow the order SetDrive, Open,
 * Read or Write, polling GetProgress until 100, GetLastErrorFile, then Close. ShowProgress hosts a
 * progress dialog, and UpdateProgress feeds it while the work runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.SystemInfo;
using Mileria.GXW3.Entity.Managed.Base.User.Functions;
using Mileria.GXW3.Platform.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.Progress;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement
{
    /// <summary>
    /// AddOnManagementBaseController.
    /// </summary>
    public partial class AddOnManagementBaseController : IDisposable
    {
        /// <summary>
        /// The file group.
        /// </summary>
        public enum FilePcGroup
        {
            /// <summary>
            /// DB.
            /// </summary>
            DB = 0,

            /// <summary>
            /// PC.
            /// </summary>
            PC,

            /// <summary>
            ///  IC.
            /// </summary>
            IC,

            /// <summary>
            /// IC IMG QnA.
            /// </summary>
            IC_IMG_QnA = IC,

            /// <summary>
            /// IC IMG Q.
            /// </summary>
            IC_IMG_Q,

            /// <summary>
            /// IC DRV QnA.
            /// </summary>
            IC_DRV_QnA,

            /// <summary>
            /// IC DRV Q.
            /// </summary>
            IC_DRV_Q,

            /// <summary>
            /// GPPA.
            /// </summary>
            GPPA,

            /// <summary>
            /// ROM takes the same value as GPPA, and the next members count on from it. The values
            /// are DB=0, PC=1, IC and IC_IMG_QnA=2, IC_IMG_Q=3, IC_DRV_QnA=4, IC_DRV_Q=5, GPPA and
            /// ROM=6, GPPQ=7, GPPFXW=8, GPPFXD=9, MEDOC=10, GPPW=11, UNIV=12, CNV=13, SHAREDB=14,
            /// REGISTRY=15 and ProductDB=16. Casting a member to ushort for SetDrive passes these
            /// numbers.
            /// </summary>
            ROM = GPPA,

            /// <summary>
            /// GPPQ.
            /// </summary>
            GPPQ,

            /// <summary>
            /// GPPFXW.
            /// </summary>
            GPPFXW,

            /// <summary>
            /// GPPFXD.
            /// </summary>
            GPPFXD,

            /// <summary>
            /// MEDOC.
            /// </summary>
            MEDOC,

            /// <summary>
            /// GPPW.
            /// </summary>
            GPPW,

            /// <summary>
            /// UNIV.
            /// </summary>
            UNIV,

            /// <summary>
            /// CNV.
            /// </summary>
            CNV,

            /// <summary>
            /// SHAREDB
            /// </summary>
            SHAREDB,

            /// <summary>
            /// REGISTRY.
            /// </summary>
            REGISTRY,

            /// <summary>
            /// ProductDB.
            /// </summary>
            ProductDB,
        };

        /// <summary>
        /// The File Open Flags.
        /// </summary>
        private enum OpenFlags
        {
            #region access
            /// <summary>
            /// Access flags use the lowest bits, and modeRead is zero, so read access means that
            /// neither write bit is set.
            /// </summary>
            modeRead         = 0x0000,

            modeWrite        = 0x0001,

            modeReadWrite    = 0x0002,
            #endregion

            #region share
            /// <summary>
            /// Share flags sit in the 0x00F0 bits and can be combined with an access flag by OR.
            /// shareCompat is zero.
            /// </summary>
            shareCompat      = 0x0000,

            shareExclusive   = 0x0010,

            shareDenyWrite   = 0x0020,

            shareDenyRead    = 0x0030,

            shareDenyNone    = 0x0040,
            #endregion

            #region other
            modeNoInherit    = 0x0080,

            /// <summary>
            /// Creation and truncation flags sit above the share bits, at 0x1000 and 0x2000.
            /// </summary>
            modeCreate       = 0x1000,

            modeNoTruncate   = 0x2000,
            #endregion

            #region type
            typeText         = 0x4000,

            typeBinary = 0x8000,
            #endregion

            /// <summary>
            /// The os* flags sit above 0xFFFF. In the shown code, only modeRead and the two MODE_
            /// constants below are used.
            /// </summary>
            osNoBuffer = 0x10000,

            osWriteThrough = 0x20000,

            osRandomAccess = 0x40000,

            osSequentialScan = 0x80000,
        };

        /// <summary>
        /// m_stringTable.
        /// </summary>
        protected StringTable m_stringTable;

        /// <summary>
        /// m_IONumber.
        /// </summary>
        protected uint m_IONumber;

        /// <summary>
        /// m_UnitType.
        /// </summary>
        protected uint m_UnitType;

        /// <summary>
        /// m_UnitName.
        /// </summary>
        protected String m_UnitName;

        /// <summary>
        /// m_DnaviClient.
        /// </summary>
        protected IDNaviLiteProxy m_DnaviClient;

        /// <summary>
        /// m_iDNaviMainNum.
        /// </summary>
        private int m_iDNaviMainNum;

        /// <summary>
        /// m_iDNaviSubNum.
        /// </summary>
        private int m_iDNaviSubNum;

        /// <summary>
        /// m_iLoop.
        /// </summary>
        protected int m_iLoop;

        /// <summary>
        /// m_objICommunicationService.
        /// </summary>
        protected ICommunicationServiceProxy m_objICommunicationService;

        /// <summary>
        /// Filled by reference on every NeoWhoAreYou call in CheckConnect and CheckUnitType, so it
        /// holds the value from the most recent unit query.
        /// </summary>
        private ushort m_CpuExArea2Info;

        /// <summary>
        /// Combined write mode: 0x1000 | 0x0010 | 0x0001 = 0x1011 (4113), which fits in the short
        /// open flag that InstallFile passes to Open.
        /// </summary>
        private const int MODE_WRIT = (int)(OpenFlags.modeCreate | OpenFlags.shareExclusive | OpenFlags.modeWrite);

        /// <summary>
        /// Read mode is plain zero, with no share or create bits.
        /// </summary>
        private const int MODE_READ = (int)OpenFlags.modeRead;

        #region Request type.
        /// <summary>
        /// Install.
        /// </summary>
        public const ushort ADDON_INSTALL = 1;

        /// <summary>
        /// Uninstall.
        /// </summary>
        public const ushort ADDON_UNINSTALL = 2;

        /// <summary>
        /// Set ADD-ON functionality over to valid.
        /// </summary>
        public const ushort ADDON_ACTIVATION = 3;

        /// <summary>
        /// Set ADD-ON functionality over to invalid.
        /// </summary>
        public const ushort ADDON_INVALIDATION = 4;
        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public AddOnManagementBaseController()
        {
            // The string table is bound to this type. ShowErrorMessage reads the dialog caption
            // from it.
            m_stringTable = StringTable.CreateStringTable<AddOnManagementBaseController>(this);
        }

        #region generated code
        /// <summary>
        /// Guards Dispose(bool) so that its cleanup runs at most once.
        /// </summary>
        private bool m_disposed;

        /// <summary>
        /// Release the resource.
        /// </summary>
        public void Dispose()
        {
            // Cleans up managed state, then removes the finalizer call because the work is done.
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Release the resource.
        /// </summary>
        /// <param name="disposing">true: release all the resource</param>
        protected virtual void Dispose(bool disposing)
        {
            if (m_disposed == false)
            {
                if (disposing == true)
                {
                    // m_iLoop is the sub-number offset that CreateDnaviClient chose, so passing it
                    // deletes the DNavi instance that this object created. This happens only on
                    // explicit disposal; the finalizer path skips it.
                    DeleteDnaviClient(this.m_iLoop);
                    if (null != this.m_DnaviClient)
                    {
                        this.m_DnaviClient = null;
                    }
                    if (null != this.m_objICommunicationService)
                    {
                        this.m_objICommunicationService = null;
                    }
                }
            }
            // Set even when disposing is false, so a finalizer run also marks the object disposed.
            m_disposed = true;
        }

        /// <summary>
        /// The Finalizer method.
        /// </summary>
        ~AddOnManagementBaseController()
        {
            // Passes false, so the finalizer touches neither the communication service nor the
            // DNavi instance.
            this.Dispose(false);
        }
        #endregion

        /// <summary>
        /// Pre-initialization process.
        /// </summary>
        /// <param name="icDnaviClient">IDNaviLite.</param>
        /// <param name="lFunctionID">Main NO.</param>
        /// <param name="lSubFunctionID">Sub NO.</param>
        public void Initialize(IDNaviLiteProxy icDnaviClient, long lFunctionID, long lSubFunctionID)
        {
            // Supplying a client here makes CreateDnaviClient skip creation, because it only
            // creates a client when m_DnaviClient is null. The main and sub numbers stored below
            // are the ones CreateDnaviClient and DeleteDnaviClient use.
            m_DnaviClient = icDnaviClient;
            m_iDNaviMainNum = (int)lFunctionID;
            m_iDNaviSubNum = (int)lSubFunctionID;
        }

        /// <summary>
        /// Check the connect.(when can use key operation ,return 0) 
        /// </summary>
        /// <returns>C# will ignore this return value.
        /// 0:Normal terminate Other:Error</returns>
        public int CheckConnect()
        {
            // Returns -1 when no client is set; otherwise returns the status of NeoWhoAreYou. The
            // identity values written to the locals are discarded, and only m_CpuExArea2Info keeps
            // data.
            int iRet = 0;
            IDNavi_PcEasyFunctionOperationLiteProxy ic = null;
            uint unitMode = 0;
            string strCMethod = "";
            int iCNumber = 0;
            int iCLayer = 0;
            // A four-element buffer that the unit query fills by reference.
            ushort[] hardType = new ushort[4];
            uint rImageType = 0;

            IDNaviLiteProxy uniDiagnosticsDnavi = GetUnitDiagnosticsDNavi();
            if (null == uniDiagnosticsDnavi)
            {
                iRet = -1;
                return iRet;
            }
            try
            {
                ic = uniDiagnosticsDnavi.GetDNavi_PcEasyFunctionProxy();
                iRet = ic.NeoWhoAreYou(ref unitMode, 1, ref strCMethod, 1, ref iCNumber, ref iCLayer, ref hardType, 1, ref rImageType, ref this.m_CpuExArea2Info);

            }
            finally
            {
                // Releasing in finally frees the proxy even if NeoWhoAreYou throws; the exception
                // still propagates to the caller.
                ic.ReleasePCEasyFunction();
            }

            return iRet;
        }

        /// <summary>
        /// Get the DNavi for module package.
        /// </summary>
        /// <returns>the operation.</returns>
        protected IDNaviLiteProxy GetUnitDiagnosticsDNavi()
        {
            // Returns the current client or null. Every operation below relies on this null result
            // to return -1 or false before touching any proxy.
            IDNaviLiteProxy uniDiagnosticsDnavi = null;
            if (null != this.m_DnaviClient)
            {
                uniDiagnosticsDnavi = this.m_DnaviClient;
            }
            return uniDiagnosticsDnavi;
        }

        /// <summary>
        /// Open the file.
        /// </summary>
        /// <returns>C# will ignore this return value.
        /// 0:Normal terminate Other:Error</returns>
        protected int Open(ref int lplFileSize, short sOpenFlag, string lpszFileName, short sFileType, string lpszDrive, short sGroup, int lStart, int lEnd, int lRunStep, int lStartIO, IntPtr lpMemoryData, int lZRFlag, int lZRDeviceNumber)
        {
            // A thin pass-through to the SP proxy's Open. The file stays open on the DNavi side
            // until Close is called, which ReadFile and InstallFile do in their finally blocks.
            int iRet = 0;
            IDNavi_SPLiteProxy sp = null;

            IDNaviLiteProxy uniDiagnosticsDnavi = GetUnitDiagnosticsDNavi();
            if (null == uniDiagnosticsDnavi)
            {
                iRet = -1;
                return iRet;
            }
            try
            {
                // open the file
                sp = uniDiagnosticsDnavi.GetDNavi_SPLiteProxy();
                iRet = sp.Open(ref lplFileSize,
                                sOpenFlag,
                                lpszFileName,
                                sFileType,
                                lpszDrive,
                                sGroup,
                                lStart,
                                lEnd,
                                lRunStep,
                                lStartIO,
                                lpMemoryData,
                                lZRFlag,
                                lZRDeviceNumber);
            }
            finally
            {
                // The SP proxy is released right after the call; the opened file does not depend
                // on this proxy staying alive.
                sp.ReleaseDataNavigator_SP();
            }

            return iRet;
        }

        /// <summary>
        /// Close the file (end the communications).
        /// </summary>
        /// <returns>C# will ignore this return value.
        /// 0:Normal terminate Other:Error</returns>
        protected int Close()
        {
            // Uses the file-operation proxy rather than the SP proxy, and closes whatever the last
            // Open call opened.
            int iRet = 0;
            IDNavi_FileOperationLiteProxy dNaviCloseFile = null;

            IDNaviLiteProxy uniDiagnosticsDnavi = GetUnitDiagnosticsDNavi();
            if (null == uniDiagnosticsDnavi)
            {
                iRet = -1;
                return iRet;
            }

            // The proxy is obtained before the try block, so a failure while obtaining it skips
            // the release call.
            dNaviCloseFile = uniDiagnosticsDnavi.GetDNavi_FileOperationProxy();
            try
            {
                // close the file
                iRet = dNaviCloseFile.Close();
            }
            finally
            {
                dNaviCloseFile.ReleaseFileOperation();
            }
            return iRet;
        }

        /// <summary>
        /// Show the progress bar dialog.
        /// </summary>
        /// <param name="initializeAction">the UI initialize method.</param>
        /// <param name="progressFunc">The function.</param>
        /// <returns>C# will ignore this return value.
        /// 0:Normal terminate Other:Error</returns>
        protected int ShowProgress(Action<AddOnProgressAdapter> initializeAction, Func<AddOnProgressAdapter, int> progressFunc)
        {
            // Runs synchronously on the calling thread: initializeAction configures the dialog,
            // Show displays it, and progressFunc does the work while reporting through
            // UpdateProgress. The return value of progressFunc becomes the return value of this
            // method.
            int iRet = 0;
            AddOnProgressAdapter informationAddOnForm = new AddOnProgressAdapter();
            try
            {
                // UI element initialize
                initializeAction(informationAddOnForm);
                informationAddOnForm.Show();
                // An exception from either delegate is caught below. The dialog is then reset to 0
                // and hidden, and the caller receives -1.
                iRet = progressFunc(informationAddOnForm);
            }
            catch
            {
                iRet = -1;
                informationAddOnForm.Value = 0;
                informationAddOnForm.Hide();
            }
            finally
            {
                // Yields the rest of the time slice before the dialog closes.
                Thread.Sleep(0);
                // The dialog is closed on every path, including after a caught exception.
                informationAddOnForm.Close();
            }

            return iRet;
        }

        /// <summary>
        /// Update the display information on the form.
        /// </summary>
        /// <param name="progressForm">The progress dialog.</param>
        /// <param name="sProcessName">Display text</param>
        /// <param name="progressValue">Progress value</param>
        protected void UpdateProgress(AddOnProgressAdapterBase progressForm, string sProcessName, int progressValue)
        {
            // ReadFile and InstallFile pass 100 * index + percent as the progress value, so each
            // file occupies a band of 100 on the bar. For example, the file at index 2 at 40
            // percent shows 240.
            Thread.Sleep(0);
            progressForm.ProcessName = sProcessName;
            progressForm.Value = progressValue;
        }

        /// <summary>
        /// Dispaly error message.
        /// </summary>
        /// <param name="iErrorCode">Error code</param>
        protected void ShowErrorMessage(int iErrorCode)
        {
            // The message stays empty unless GetErrorMessage fills it, and an empty message
            // suppresses the dialog below.
            String errorMessage = string.Empty;
            uint unitMode = 0;
            IDNaviLiteProxy uniDiagnosticsDnavi = GetUnitDiagnosticsDNavi();

            // Exception installation ADDON firmware，do not need display message.
            if (uniDiagnosticsDnavi != null
                && 0x0ACC0000L != (iErrorCode & 0xFFFF0000L)
                && 0x0ACD0000L != (iErrorCode & 0xFFFF0000L))
            {
                // Acquisition of information
                uniDiagnosticsDnavi.GetErrorMessage((uint)iErrorCode, ref errorMessage, ref unitMode);
            }

            // Masking keeps only the upper 16 bits of the code. For example, 0x0ACD0005 &
            // 0xFFFF0000 = 0x0ACD0000, which matches the second exclusion, so no lookup happens
            // and no dialog appears. A null client has the same effect.
            if (string.Empty != errorMessage)
            {
                // Shown with an OK button and the Information icon, under the caption taken from
                // the string table.
                MessageBox.Show(
                    errorMessage,
                    this.m_stringTable.GetString(GXW3StringID.CAF_USR_STR_DRIVER_MODULE_PACKAGE_INFO_DIALOG),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Determine the target unit contains the existing files.
        /// </summary>
        /// <param name="driveNo">The drive No.</param>
        /// <param name="fullPath">The full path.</param>
        /// <returns>True: Successful/ False: Failed</returns>
        protected bool FoundFile(int driveNo, string fullPath)
        {
            // Returns true only when the client exists, SetDrive returns 0, Found returns 0 and
            // Found also sets blFileNameDisp to true. Any other outcome returns false.
            int iRet = 0;
            IDNavi_SPLiteProxy sp = null;
            bool retFlag = true;

            IDNaviLiteProxy uniDiagnosticsDnavi = GetUnitDiagnosticsDNavi();
            if (null == uniDiagnosticsDnavi)
            {
                retFlag = false;
            }
            else
            {
                try
                {
                    sp = uniDiagnosticsDnavi.GetDNavi_SPLiteProxy();

                    // The drive is selected after the SP proxy is obtained and inside the try
                    // block, so an early return here still releases the proxy.
                    iRet = this.SetDrive((ushort)driveNo);
                    if (0 != iRet)
                    {
                        retFlag = false;
                        return retFlag;
                    }

                    // file confirm
                    bool blFileNameDisp = false;
                    // Checks for the file in read mode with an empty extra string; the proxy
                    // reports through blFileNameDisp whether the file was found.
                    iRet = sp.Found(fullPath, (short)OpenFlags.modeRead, "", ref blFileNameDisp, 1);
                    if ((0 != iRet) || (false == blFileNameDisp))
                    {
                        retFlag = false;
                    }
                }
                finally
                {
                    sp.ReleaseDataNavigator_SP();
                }
            }

            return retFlag;
        }

        /// <summary>
        /// Addon install/uninstall event notification.
        /// </summary>
        /// <param name="operation">operation</param>
        /// <param name="addonTypeInfo">addonTypeInfo</param>
        /// <param name="addonName">addonName</param>
        /// <param name="addonVersionInfo">addonVersionInfo</param>
        /// <returns>C# will ignore this return value.
        /// 0:Normal terminate Other:Error</returns>
        protected int AddonOperationEventRegistration(ushort operation, string addonTypeInfo, string addonName, string addonVersionInfo)
        {
            // operation is expected to be one of the ADDON_ request constants. The strings are
            // passed by reference to the proxy, but only this method's own copies can change; the
            // caller's variables stay as they were.
            IDNavi_PcEasyFunctionOperationLiteProxy pcEasyFunc = null;
            int iRet = 0;
            IDNaviLiteProxy uniDiagnosticsDnavi = GetUnitDiagnosticsDNavi();
            if (null == uniDiagnosticsDnavi)
            {
                iRet = -1;
                return iRet;
            }

            try
            {
                pcEasyFunc = uniDiagnosticsDnavi.GetDNavi_PcEasyFunctionProxy();
                iRet = pcEasyFunc.AddonOperationEventRegistration(operation, ref addonTypeInfo, ref addonName, ref addonVersionInfo);
            }
            finally
            {
                pcEasyFunc.ReleasePCEasyFunction();
            }
            return iRet;
        }

        /// <summary>
        /// Read the file list information in the specified directory.
        /// </summary>
        /// <param name="szDirectoryName">Directory.</param>
        /// <param name="fileListInfo">The file list.</param>
        /// <returns>C# will ignore this return value.
        /// 0:Normal terminate Other:Error</returns>
        protected int ReadFileListInfo(string szDirectoryName, ref List<ST_FILELIST> fileListInfo)
        {
            // Works in two phases: the prepare call reports the number of entries in tmp, and the
            // get call fills an array of exactly that size. The SHAREDB drive (14) is selected
            // before both phases.
            int ret = 0;
            int tmp = 0;
            IDNavi_FileOperationLiteProxy dNaviOpenLog = null;

            IDNaviLiteProxy uniDiagnosticsDnavi = GetUnitDiagnosticsDNavi();
            if (null == uniDiagnosticsDnavi)
            {
                ret = -1;
                return ret;
            }
            try
            {
                dNaviOpenLog = uniDiagnosticsDnavi.GetDNavi_FileOperationProxy();

                ret = this.SetDrive((ushort)FilePcGroup.SHAREDB);
                if (0 != ret)
                {
                    return ret;
                }

                ret = dNaviOpenLog.GetAllFileList_PC_PrepareDataForLFN(szDirectoryName, ref tmp);
                if (0 != ret)
                {
                    return ret;
                }
                // A count of zero or less is treated as failure (-1), so an empty directory
                // returns -1 and leaves fileListInfo unchanged.
                if (0 >= tmp)
                {
                    ret = -1;
                    return ret;
                }

                ST_FILELIST[] fileListTmp = new ST_FILELIST[tmp];
                ret = dNaviOpenLog.GetAllFileList_PC_GetDataForLFN(ref fileListTmp);
                if (0 != ret)
                {
                    return ret;
                }

                // A null list is replaced with a new one. The list is cleared and refilled only
                // after both phases succeed, so any failure leaves the earlier contents in place.
                if (null == fileListInfo)
                {
                    fileListInfo = new List<ST_FILELIST>();
                }
                fileListInfo.Clear();
                fileListInfo.AddRange(fileListTmp);
            }
            finally
            {
                dNaviOpenLog.ReleaseFileOperation();
            }

            return ret;
        }

        /// <summary>
        /// Selects the SHAREDB drive, then reads the capacity structure and stores its free size in
        /// iFreeSize. If the capacity read fails, iFreeSize becomes -1; if SetDrive fails,
        /// iFreeSize is left unchanged.
        /// </summary>
        protected int ReadDriveCapacity(ref int iFreeSize)
        {
            int ret = 0;
            ST_DRIVE_CAPACITYINFORMATION DriveCapacity = new ST_DRIVE_CAPACITYINFORMATION();
            IDNavi_PcCommOperationLiteProxy dNaviOpenLog = null;

            IDNaviLiteProxy uniDiagnosticsDnavi = GetUnitDiagnosticsDNavi();
            if (null == uniDiagnosticsDnavi)
            {
                ret = -1;
                return ret;
            }
            try
            {
                dNaviOpenLog = uniDiagnosticsDnavi.GetDNavi_PcCommOperationProxy();

                ret = SetDrive((ushort)FilePcGroup.SHAREDB);
                if (0 != ret)
                {
                    return ret;
                }

                ret = dNaviOpenLog.GetDriveCapacityInformation(ref DriveCapacity);
                if (0 != ret)
                {
                    iFreeSize = -1;
                    return ret;
                }

                ST_DRIVE_CAPACITYINFORMATION driveCapacityTmp = DriveCapacity;
                iFreeSize = (int)driveCapacityTmp.ulFreeSize;
            }
            finally
            {
                dNaviOpenLog.ReleasePCCommOperation();
            }
            return ret;
        }

        /// <summary>
        /// Read the file data.
        /// </summary>
        /// <param name="dataInfo">File information.</param>
        /// <param name="driveNo">Drive No.</param>
        /// <param name="fullPath">The full path.</param>
        /// <param name="progress">The progress dialog.</param>
        /// <param name="index">progress</param>
        /// <returns>C# will ignore this return value.
        /// 0:Normal terminate Other:Error</returns>
        protected int ReadFile(AddOnProgressAdapterBase progress, UnitAddOnCommunicationInfo dataInfo, int driveNo, string fullPath, int index)
        {
            // Sets Success to false first and to true only at the very end, so any early return
            // leaves the entry marked as failed. The order is SetDrive, Open, progress polling,
            // GetSize, Read, the last-error check, and finally Close.
            int iRet = 0;
            IDNavi_FileOperationLiteProxy dNaviCloseFile = null;
            int iFileSize = 0;
            short modeRead = (short)OpenFlags.modeRead;

            dataInfo.Success = false;

            IDNaviLiteProxy uniDiagnosticsDnavi = GetUnitDiagnosticsDNavi();
            if (null == uniDiagnosticsDnavi)
            {
                iRet = -1;
                return iRet;
            }

            // The drive is selected outside the try block, so a drive failure returns its code
            // with no Open or Close call.
            iRet = SetDrive((ushort)driveNo);
            if (0 == iRet)
            {
                try
                {
                    dNaviCloseFile = uniDiagnosticsDnavi.GetDNavi_FileOperationProxy();

                    modeRead = MODE_READ;

                    // Start
                    iRet = Open(ref iFileSize, modeRead, fullPath, 0, "", 1, 0, 0, 0, 0, IntPtr.Zero, 0, 0);
                    if (0 != iRet)
                    {
                        return iRet;
                    }

                    // Progress response loop
                    int iProgressValue;
                    // Polls every 10 ms until the reported percent reaches 100 or GetProgress
                    // returns nonzero. A nonzero status breaks out of the loop and is returned
                    // after the pause below.
                    do
                    {
                        iProgressValue = 0;
                        System.Threading.Thread.Sleep(10);
                        iRet = dNaviCloseFile.GetProgress(ref iProgressValue);

                        if (0 != iRet)
                        {
                            break;
                        }
                        // Update the progress bar
                        if (null != progress)
                        {
                            UpdateProgress(progress, dataInfo.AddOnName, 100 * index + iProgressValue);
                        }
                    } while (iProgressValue < 100);
                    // A fixed 300 ms wait after polling ends, before the status is checked and the
                    // size is read.
                    System.Threading.Thread.Sleep(300);

                    if (0 != iRet)
                    {
                        return iRet;
                    }

                    int size = 0;
                    // A size of zero or less is turned into -1, so an empty file counts as a
                    // failed read.
                    iRet = dNaviCloseFile.GetSize(ref size);
                    if (0 != iRet)
                    {
                        return iRet;
                    }
                    if (0 >= size)
                    {
                        iRet = -1;
                        return iRet;
                    }

                    int result = 0;
                    byte[] FileData = new byte[size];
                    iRet = dNaviCloseFile.Read(ref FileData, size, ref result);
                    if (0 != iRet)
                    {
                        return iRet;
                    }

                    // Replaces any earlier bytes in the entry with the bytes just read.
                    dataInfo.FileData.Clear();
                    dataInfo.FileData.AddRange(FileData);

                    uint uiErrorCode = 0;
                    // Failure is decided by the device-side error code, not by the return value of
                    // this call. A nonzero code is returned cast to int; for example, code
                    // 0x0ACC0001 is returned as that value.
                    iRet = GetLastErrorFile(ref uiErrorCode);
                    if (0 != uiErrorCode)
                    {
                        iRet = (int)uiErrorCode;
                        return iRet;
                    }

                    dataInfo.Success = true;
                }
                finally
                {
                    // Close runs on every path after the drive is set, including early returns,
                    // and the proxy is released after it.
                    Close();
                    dNaviCloseFile.ReleaseFileOperation();
                }
            }

            return iRet;
        }

        /// <summary>
        /// Write the file data.
        /// </summary>
        /// <param name="dataInfo">File information.</param>
        /// <param name="driveNo">Drive No.</param>
        /// <param name="fullPath">The full path.</param>
        /// <param name="progress">The progress dialog.</param>
        /// <param name="index">progress</param>
        /// <returns>C# will ignore this return value.
        /// 0:Normal terminate Other:Error</returns>
        protected virtual int InstallFile(AddOnProgressAdapterBase progress, UnitAddOnCommunicationInfo dataInfo, int driveNo, string fullPath, int index)
        {
            // The bytes to write come from dataInfo.FileData when PcFilePath is null or empty;
            // otherwise they are read from that local file. The device-side order then matches
            // ReadFile: SetDrive, Open, Write, progress polling, the last-error check, and Close
            // in finally. The method is virtual, so derived controllers can change this flow.
            int iRet = 0;
            int iFileSize = 0;
            short modeWrite = 0;
            short dNaviExAttr = 0;
            string tmp = "";
            short iRand = 1;
            int lStart = 0;
            int lEnd = -1;
            int lRunStep = 0;
            int lStartIO = 0;
            IntPtr lpMemoryData = new IntPtr();
            int lZRFlag = 0;
            int lZRDeviceNumber = 0;
            byte[] FileData = null;
            IDNavi_FileOperationLiteProxy dNaviWrite = null;

            IDNaviLiteProxy uniDiagnosticsDnavi = GetUnitDiagnosticsDNavi();
            if (null == uniDiagnosticsDnavi)
            {
                iRet = -1;
                return iRet;
            }

            if (string.Empty == dataInfo.PcFilePath || dataInfo.PcFilePath == null)
            {
                FileData = dataInfo.FileData.ToArray();
            }
            else
            {
                // The local file is read before any device call, so a missing or unreadable file
                // throws before the drive is selected or anything is opened.
                using (FileStream fs = new FileStream(dataInfo.PcFilePath, FileMode.Open, FileAccess.Read))
                {
                    FileData = new byte[fs.Length];
                    fs.Read(FileData, 0, FileData.Length);
                }
            }
            
            // As in ReadFile, the drive is set outside the try block, so a failure returns without
            // opening or closing a file.
            iRet = this.SetDrive((ushort)driveNo);
            if (0 == iRet)
            {
                try
                {
                    dNaviWrite = uniDiagnosticsDnavi.GetDNavi_FileOperationProxy();

                    modeWrite = MODE_WRIT;

                    // Start
                    iFileSize = FileData.Length;
                    // Opens with MODE_WRIT (0x1011), the byte count in iFileSize, iRand 1 and lEnd
                    // -1; all other arguments are zero or empty.
                    iRet = Open(ref iFileSize, modeWrite, fullPath, dNaviExAttr, tmp, iRand, lStart, lEnd, lRunStep, lStartIO, lpMemoryData, lZRFlag, lZRDeviceNumber);
                    if (0 != iRet)
                    {
                        return iRet;
                    }

                    // The whole buffer is handed over in one call; the polling loop that follows
                    // tracks the transfer until it reports 100.
                    iRet = dNaviWrite.Write(FileData, FileData.Length);
                    if (0 != iRet)
                    {
                        return iRet;
                    }

                    // Progress response loop
                    int iProgressValue;
                    do
                    {
                        iProgressValue = 0;
                        System.Threading.Thread.Sleep(10);
                        iRet = dNaviWrite.GetProgress(ref iProgressValue);

                        if (0 != iRet)
                        {
                            break;
                        }

                        // Update the progress bar
                        if (null != progress)
                        {
                            UpdateProgress(progress, dataInfo.AddOnName, 100 * index + iProgressValue);
                        }
                    } while (iProgressValue < 100);

                    System.Threading.Thread.Sleep(300);

                    if (0 != iRet)
                    {
                        return iRet;
                    }

                    uint uiErrorCode = 0;
                    // As in ReadFile, a nonzero device error code replaces the return value even
                    // when the earlier steps succeeded.
                    iRet = GetLastErrorFile(ref uiErrorCode);
                    if (0 != uiErrorCode)
                    {
                        iRet = (int)uiErrorCode;
                        return iRet;
                    }
                }
                finally
                {
                    // The file is closed in finally, so every exit after the drive is set leaves
                    // nothing open.
                    Close();
                    dNaviWrite.ReleaseFileOperation();
                }
            }

            return iRet;
        }

        /// <summary>
        /// Setting Drive.
        /// </summary>
        /// <param name="no">Drive No.</param>
        /// <returns></returns>
        protected virtual int SetDrive(ushort no)
        {
            // Passes the number to SetDriveData on the offline-data proxy. Callers pass either
            // FilePcGroup values such as SHAREDB (14) or caller-supplied drive numbers, each cast
            // to ushort. The method is virtual, so derived controllers can change how a drive is
            // selected.
            int iReturn = 0;
            IDNavi_PcOfflineDataLiteProxy dNaviPcOfflineData = null;

            IDNaviLiteProxy uniDiagnosticsDnavi = GetUnitDiagnosticsDNavi();
            if (null == uniDiagnosticsDnavi)
            {
                iReturn = -1;
                return iReturn;
            }
            try
            {
                dNaviPcOfflineData = uniDiagnosticsDnavi.GetDNavi_PcOfflineDataProxy();
                iReturn = dNaviPcOfflineData.SetDriveData(no);
            }
            finally
            {
                dNaviPcOfflineData.ReleasePcOfflineData();
            }

            return iReturn;
        }

        /// <summary>
        /// Reads the last device-side error code into uiErrorCode through the SP proxy; the return
        /// value is only the status of the call itself. ReadFile, InstallFile and UninstallFile
        /// call it after their main step and check the code, not the return value.
        /// </summary>
        protected virtual int GetLastErrorFile(ref uint uiErrorCode)
        {
            int iRet = 0;
            IDNavi_SPLiteProxy sp = null;

            IDNaviLiteProxy uniDiagnosticsDnavi = GetUnitDiagnosticsDNavi();
            if (null == uniDiagnosticsDnavi)
            {
                iRet = -1;
                return iRet;
            }

            try
            {
                sp = uniDiagnosticsDnavi.GetDNavi_SPLiteProxy();
                iRet = sp.GetLastError(ref uiErrorCode);
            }
            finally
            {
                sp.ReleaseDataNavigator_SP();
            }

            return iRet;
        }

        /// <summary>
        /// Delete file.
        /// </summary>
        /// <param name="driveNo">Drive No.</param>
        /// <param name="fullPath">The full path.</param>
        /// <returns>C# will ignore this return value.
        /// 0:Normal terminate Other:Error</returns>
        protected int UninstallFile(int driveNo, string fullPath)
        {
            // Selects the drive, deletes the file with attribute 0, an empty string and 1, then
            // checks the device error code the same way the transfers do. No Open or Close call is
            // needed here.
            int iRet = 0;
            short dNaviExAttr = 0;
            IDNavi_FileOperationLiteProxy dNaviFileOpe = null;

            IDNaviLiteProxy uniDiagnosticsDnavi = GetUnitDiagnosticsDNavi();
            if (null == uniDiagnosticsDnavi)
            {
                iRet = -1;
                return iRet;
            }
            try
            {
                dNaviFileOpe = uniDiagnosticsDnavi.GetDNavi_FileOperationProxy();

                iRet = SetDrive((ushort)driveNo);
                if (0 != iRet)
                {
                    return iRet;
                }

                iRet = dNaviFileOpe.Delete(fullPath, dNaviExAttr, "", 1);
                if (0 != iRet)
                {
                    return iRet;
                }

                uint uiErrorCode = 0;
                iRet = GetLastErrorFile(ref uiErrorCode);
                if (0 != uiErrorCode)
                {
                    iRet = (int)uiErrorCode;
                    return iRet;
                }
            }
            finally
            {
                dNaviFileOpe.ReleaseFileOperation();
            }

            return iRet;
        }

        /// <summary>
        /// Check the connect unit type.
        /// </summary>
        /// <param name="UnitType">The unit type.</param>
        /// <param name="UnitName">The unit name.</param>
        /// <returns>C# will ignore this return value.
        /// 0:Normal terminate Other:Error</returns>
        protected int CheckUnitType(ref int UnitType, ref string UnitName)
        {
            // Issues the same NeoWhoAreYou query as CheckConnect, returns its status and updates
            // m_CpuExArea2Info.
            int iRet = 0;
            uint unitMode = 0;
            string strCMethod = "";
            int iCNumber = 0;
            int iCLayer = 0;
            ushort[] hardType = new ushort[4];
            uint rImageType = 0;
            IDNavi_PcEasyFunctionOperationLiteProxy ic = null;

            IDNaviLiteProxy uniDiagnosticsDnavi = GetUnitDiagnosticsDNavi();
            if (null == uniDiagnosticsDnavi)
            {
                iRet = -1;
                return iRet;
            }
            try
            {
                ic = uniDiagnosticsDnavi.GetDNavi_PcEasyFunctionProxy();
                iRet = ic.NeoWhoAreYou(ref unitMode, 1, ref strCMethod, 1, ref iCNumber, ref iCLayer, ref hardType, 1, ref rImageType, ref this.m_CpuExArea2Info);
                
            }
            finally
            {
                ic.ReleasePCEasyFunction();
            }

            return iRet;

        }

        /// <summary>
        /// FindUnitFile.
        /// </summary>
        /// <param name="FileName">The file name.</param>
        /// <param name="validFileListInfo">The file list.</param>
        /// <param name="invalidFileListInfo">The file list.</param>
        /// <param name="validFileFlag">true:exist</param>
        /// <param name="invalidFileFlag">true:exist</param>
        protected void FindUnitFile(
            string FileName,
            List<ST_FILELIST> validFileListInfo,
            List<ST_FILELIST> invalidFileListInfo,
            ref bool validFileFlag,
            ref bool invalidFileFlag)
        {
            // Only the file-name parts are compared, so directories are ignored: "A\\B.BIN"
            // matches an entry "X\\B.BIN". The == comparison is ordinal and case-sensitive.
            string pcFileName = Path.GetFileName(FileName);

            // Get the flag of whether there are existing valid files
            foreach (ST_FILELIST fileItem in validFileListInfo)
            {
                if (Path.GetFileName(fileItem.szLFileName) == pcFileName)
                {
                    // The flags are only ever set to true here, so the caller must start them as
                    // false.
                    validFileFlag = true;
                    break;
                }
            }

            // Returns as soon as the first match in the invalid list is found; the valid list was
            // already searched in full before this.
            foreach (ST_FILELIST fileItem in invalidFileListInfo)
            {
                if (Path.GetFileName(fileItem.szLFileName) == pcFileName)
                {
                    invalidFileFlag = true;
                    return;
                }
            }
        }

        /// <summary>
        /// This method determines whether to skip the displaying of UI.
        /// 1.Call way.
        /// 2.Whether it is silent mode.
        /// </summary>
        /// <returns>The determined results.</returns>
        public bool IsCalledFromOpenIF()
        {
            // Is it called from external IF
            bool isCalledFromOpenIF = false;

            // Get entity running mode
            EntityProvider provider = new EntityProvider();

            // The as casts yield null for a missing element or one of another type, and the null
            // check below covers both cases.
            IMainframe mainframe = provider.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.User.Functions.Types.Mainframe, "User") as IMainframe;
            ISystemStatus systemStatus = provider.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.SystemInfo.Types.SystemStatus, "SystemInfo") as ISystemStatus;

            // Handle case that get Mainframe instance failed
            if ((null != mainframe) && (null != systemStatus))
            {
                // Get current UI working level and use call mode
                if (true == systemStatus.GetUISilentMode()
                    || StartupMode.NORMAL != mainframe.GetOpenIF())
                {
                    isCalledFromOpenIF = true;
                }
            }

            return isCalledFromOpenIF;
        }

        /// <summary>
        /// Create DNavi.
        /// </summary>
        /// <returns>The operation.</returns>
        protected bool CreateDnaviClient()
        {
            // The offset is reset even when a client already exists. In that case nothing is
            // created and the method returns true.
            this.m_iLoop = 0;
            bool blloop = true;
            bool blret = true;
            IDNaviServerLiteProxy ic = null;

            if (null == this.m_DnaviClient)
            {
                // Create Dnavi
                using (PlatformProviderProxy platformProvider = new PlatformProviderProxy())
                {
                    this.m_objICommunicationService = platformProvider.GetCommunicationService();
                    ic = this.m_objICommunicationService.GetDNaviServer();
                    // Probes sub numbers sub+0, sub+1 and so on until one is free. For example,
                    // with sub number 5 and instances at 5 and 6 already present, m_iLoop ends at
                    // 2 and the new instance is created at 7.
                    while (true == blloop)
                    {
                        blloop = this.m_objICommunicationService.IsExistDNavi(this.m_iDNaviMainNum, (this.m_iDNaviSubNum + this.m_iLoop));
                        if (blloop)
                            this.m_iLoop++;
                    }

                    this.m_DnaviClient = this.m_objICommunicationService.CreateDNavi(this.m_iDNaviMainNum, this.m_iDNaviSubNum + this.m_iLoop);
                }

                // Check status: null -> failed
                if ((null == this.m_DnaviClient) || (null == ic))
                {
                    return false;
                }
            }

            return blret;
        }

        /// <summary>
        /// Delete DNavi.
        /// </summary>
        /// <param name="iLoop">DNavi Number</param>
        /// <returns>The operation.</returns>
        protected bool DeleteDnaviClient(int iLoop)
        {
            // The existence checks use m_iLoop while the delete uses iLoop; Dispose passes
            // m_iLoop, so all three target the same sub number. The method returns true when no
            // instance remains at that number afterwards, and false when there is no communication
            // service.
            bool blret = false;

            if (null != this.m_objICommunicationService)
            {
                if (this.m_objICommunicationService.IsExistDNavi(this.m_iDNaviMainNum, this.m_iDNaviSubNum + this.m_iLoop))
                {
                    this.m_objICommunicationService.DeleteDNavi(this.m_iDNaviMainNum, this.m_iDNaviSubNum + iLoop);
                }

                if (!this.m_objICommunicationService.IsExistDNavi(this.m_iDNaviMainNum, this.m_iDNaviSubNum + this.m_iLoop))
                {
                    blret = true;
                }
            }

            if (null != this.m_DnaviClient)
            {
                // Clearing the reference makes every later operation return -1 until a new client
                // is set.
                this.m_DnaviClient = null;
            }

            return blret;
        }
    }
}

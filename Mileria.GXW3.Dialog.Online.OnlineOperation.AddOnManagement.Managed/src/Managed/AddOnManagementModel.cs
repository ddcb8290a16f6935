/*
 * Holds the state behind an add-on management dialog for a single unit and passes unit operations
 * on to an IAddOnManagementController. Add-ons installed on the unit are read as JSON into
 * m_UnitAddOnList. Package files picked for installation are checked and collected into
 * m_UnitInstallDlgAddOnList. m_UnitAddOnCommunicationInfoList is the shared work list that
 * install, uninstall, state change, verify and size reads all hand to the controller, so callers
 * must fill it before those calls. Sizes are kept in kilobytes rounded up to whole 4096-byte
 * clusters, the unit's free space is cached after a read, and the installed list can be written
 * out as a tab-separated text file using StringTable strings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement;


namespace Mileria.GXW3.Dialog.Online.OnlineOperation.AddOnManagement.Managed
{
    /// <summary>
    /// AddOn Mnanagement Model's implement class
    /// </summary>
    public partial class AddOnManagementModel : IAddOnManagementModel, IDisposable
    {
        // String Id matching with table in StringTable.
        protected StringTable m_stringTable = null;

        /// <summary>
        /// AddOn List.
        /// </summary>
        protected List<UnitAddOnLibraryDataInfo>                     m_UnitAddOnList = new List<UnitAddOnLibraryDataInfo>();
        /// <summary>
        /// Add-ons from package files chosen for installation. Each entry holds its file path, its
        /// cluster-rounded size in kilobytes, a selection flag and a verify result that
        /// VerifyAddOnForUnit fills in.
        /// </summary>
        protected List<UnitAddOnLibraryInstallDataInfo>              m_UnitInstallDlgAddOnList = new List<UnitAddOnLibraryInstallDataInfo>();
        /// <summary>
        /// Shared work list that install, uninstall, state change, verify and size reads all pass
        /// to the controller. GetInstallAddOnList clears and rebuilds it, so its contents depend on
        /// whichever call filled it last.
        /// </summary>
        protected List<UnitAddOnCommunicationInfo>                   m_UnitAddOnCommunicationInfoList = new List<UnitAddOnCommunicationInfo>();

        /// <summary>
        /// Free Space
        /// </summary>
        protected int  m_UnitFreeSpace     = 0;
        /// <summary>
        /// Free space in kilobytes, plus whether it has been read successfully. GetUnitFreeSpace
        /// reports -1 while the flag is false, but CreateCSVFile writes the raw value, which is 0
        /// until a read succeeds.
        /// </summary>
        protected bool m_UnitFreeSpaceFlag = false;

        /// <summary>
        /// Implement Class of Interface(AddOnManagementController.cs)
        /// </summary>
        protected IAddOnManagementController m_AddOnManagementController = null;

        /// <summary>
        /// Language
        /// </summary>
        protected AddOnManagementDefine.LanguageType m_LanguageType = AddOnManagementDefine.LanguageType.English;

        /// <summary>
        /// IONumber
        /// </summary>
        protected UInt32 m_IONumber = 0;

        /// <summary>
        /// UnitType
        /// </summary>
        protected UInt32 m_UnitType = 0;

        /// <summary>
        /// UnitName
        /// </summary>
        protected String m_UnitName = String.Empty;

        /// <summary>
        /// Set through SetTargetMode; this file only stores it.
        /// </summary>
        protected TargetMode m_targetMode = TargetMode.Unit;

        private bool m_disposed = false;
        /// <summary>
        /// This file only reads these flags through the getters below.
        /// </summary>
        private bool m_bUserAuthentication = false;
        private bool m_bCpuAuthentication = false;

        /// <summary>
        /// Object archive bit of the header option
        /// </summary>
        private const ulong OPTION_OBJECT_ARCHIVE = 2UL;

        /// <summary>
        /// Cluster size (byte)
        /// </summary>
        private const int CLUSTER_SIZE = 4096;


        /// <summary>
        /// DNAVI_CLIENT_LIBRARY instance
        /// </summary>
        protected Mileria.GXW3.Platform.Managed.IDNaviLiteProxy m_DnaviClient = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public AddOnManagementModel()
        {
        }

        /// <summary>
        /// Disposing Method
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposing Handle Method
        /// </summary>
        /// <param name="disposing">Dispose Disposable</param>
        protected virtual void Dispose(bool disposing)
        {
            // The guard makes repeated Dispose calls harmless. The controller and client
            // references are only set to null; Dispose is not called on them here.
            if (!this.m_disposed)
            {
                if (disposing)
                {
                    if (null != m_AddOnManagementController)
                    {
                        m_AddOnManagementController = null;
                    }
                    if (null != m_DnaviClient)
                    {
                        m_DnaviClient = null;
                    }
                }
            }
            this.m_disposed = true;
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~AddOnManagementModel()
        {
            // From the finalizer, disposing is false, so the managed references are left alone.
            Dispose(false);
        }

        #region < Implementation of IAddOnManagementModel >

        /// <summary>
        /// Get I/O Number
        /// </summary>
        /// <returns>I/O Number</returns>
        public UInt32 GetUnitIONumber()
        {
            return m_IONumber;
        }

        /// <summary>
        /// Get Unit Name
        /// </summary>
        /// <returns>Unit Name</returns>
        public String GetUnitName()
        {
            return m_UnitName;
        }

        /// <summary>
        /// Get UserAuthentication Flag
        /// </summary>
        /// <returns>UserAuthentication Flag</returns>
        public bool GetUserAuthentication()
        {
            return m_bUserAuthentication;
        }

        /// <summary>
        /// Get CpuAuthentication Flag
        /// </summary>
        /// <returns>CpuAuthentication Flag</returns>
        public bool GetUserCpuAuthentication()
        {
            return m_bCpuAuthentication;
        }

        /// <summary>
        /// Get Unit AddOn List
        /// </summary>
        /// <returns>Unit AddOn List</returns>
        public List<UnitAddOnLibraryDataInfo> GetUnitAddOnList()
        {
            // Returns the live list rather than a copy, so any change a caller makes to it changes
            // this model's state.
            return m_UnitAddOnList;
        }

        /// <summary>
        /// Get Unit Install Dlg AddOn List
        /// </summary>
        /// <returns>Unit Install Dlg AddOn List</returns>
        public List<UnitAddOnLibraryInstallDataInfo> GetUnitInstallDlgAddOnList()
        {
            // Also returns the live list, so VerifyAddOnForUnit's results show up in the caller's
            // reference.
            return m_UnitInstallDlgAddOnList;
        }

        /// <summary>
        /// Get Unit Description Text
        /// </summary>
        /// <param name="index">List Index</param>
        /// <returns>Unit Description Text</returns>
        public String GetUnitTabDescriptionText(int index)
        {
            string retStr = String.Empty;

            if (0 <= index && index < m_UnitAddOnList.Count)
            {
                // An out-of-range index, including a negative one, yields an empty string instead
                // of throwing.
                retStr = GetDescriptionText(m_UnitAddOnList[index].Info);
            }
            return retStr;
        }

        /// <summary>
        /// Get Install Description Text
        /// </summary>
        /// <param name="index">List Index</param>
        /// <returns>Install Description Text</returns>
        public String GetInstallDescriptionText(int index)
        {
            string retStr = String.Empty;

            if (0 <= index && index < m_UnitInstallDlgAddOnList.Count)
            {
                retStr = GetDescriptionText(m_UnitInstallDlgAddOnList[index].Info);
            }
            return retStr;
        }

        /// <summary>
        /// Picks the help text for the current m_LanguageType. A null add-on, a missing HelpText or
        /// a missing text for that language gives an empty string. Japanese and Chinese do not fall
        /// back to English, while any other language value uses English.
        /// </summary>
        public String GetDescriptionText(ApkInfoJsonModel.CAddons addon)
        {
            string retStr = String.Empty;

            if (addon != null && addon.HelpText != null) {
                switch (m_LanguageType)
                {
                    case AddOnManagementDefine.LanguageType.English:
                        if (addon.HelpText.enUS != null)
                            retStr = addon.HelpText.enUS;
                        break;
                    case AddOnManagementDefine.LanguageType.Japanese:
                        if (addon.HelpText.jaJP != null)
                            retStr = addon.HelpText.jaJP;
                        break;
                    case AddOnManagementDefine.LanguageType.Chinese:
                        if (addon.HelpText.zhCN != null)
                            retStr = addon.HelpText.zhCN;
                        break;
                    default:
                        if (addon.HelpText.enUS != null)
                            retStr = addon.HelpText.enUS;
                        break;
                }
            }
            return retStr;
        }

        /// <summary>
        /// Get Unit Restriction State
        /// </summary>
        /// <returns>Unit Restriction State</returns>
        public String GetUnitRestrictionState()
        {
            // This implementation always returns an empty string.
            string retStr = String.Empty;

            return retStr;
        }


        /// <summary>
        /// Update Unit AddOn List
        /// </summary>
        /// <param name="jsonString">Json String</param>
        protected virtual void UpdateUnitAddOnList(String jsonString)
        {
            // Returns before clearing, so with no controller the previous list stays as it was.
            if (null == this.m_AddOnManagementController)
            {
                return;
            }

            m_UnitAddOnList.Clear();

            ApkInfoJsonModel addOnInfo = new ApkInfoJsonModel();

            // The controller fills the pre-created addOnInfo from the JSON text through the ref
            // parameter.
            m_AddOnManagementController.ConvertJsonToObject(jsonString, ref addOnInfo);

            if (addOnInfo.Addons != null)
            {
                foreach (ApkInfoJsonModel.CAddons addonInfo in addOnInfo.Addons)
                {
                    // Entries without a file name, or whose file name contains "ins/", are left
                    // out of the displayed list.
                    if (addonInfo.FileName != null)
                    {
                        string inspath = "ins/";
                        if (!addonInfo.FileName.Contains(inspath))
                        {
                            UnitAddOnLibraryDataInfo dataInfo = new UnitAddOnLibraryDataInfo();

                            dataInfo.Info = addonInfo;
                            // Valid is false when the status text contains "Disabled". Size stays
                            // 0 until SetUnitAddOnSize finds a matching size read from the unit.
                            dataInfo.Valid = GetAddOnValidStatus(addonInfo.Status);
                            dataInfo.Size = 0;

                            m_UnitAddOnList.Add(dataInfo);
                        }
                    }
                }
                // Sort List
                m_UnitAddOnList.Sort();
            }
        }

        /// <summary>
        /// Update Unit Install Dlg AddOn List
        /// </summary>
        /// <param name="filePathList">File Path List</param>
        public virtual int UpdateUnitInstallDlgAddOnList(SortedDictionary<String, bool> filePathList)
        {
            // Reads each package file named in the dictionary and rejects it if reading fails, the
            // header or add-on array is missing, the object archive bit is clear, the platform and
            // unit type do not match, or it holds other than exactly one add-on. Accepted add-ons
            // go into the install list. Keys are enumerated from a copy so the loop can write
            // false flags back into the caller's dictionary. Returns -1 at once when there is no
            // controller.
            int retVal = 0;

            if (null == this.m_AddOnManagementController)
            {
            	return -1;
            }

            // Get Filepath List
            List<String> _filePathList = new List<String>(filePathList.Keys);

            // Get Addon Info
            foreach (String filePath in _filePathList)
            {
                ApkInfoJsonModel jsonObject = null;
                ApkFileHeaderInfo headerInfo = null;
                // retVal keeps the last controller result; if that file is accepted it stays 0
                // unless the flag check below finds a false value.
                retVal = m_AddOnManagementController.GetAddOnInformationFromApkFile(filePath, ref headerInfo, ref jsonObject);
                if (retVal != 0)
                {
                    // error
                    // delete addon info for listbox
                    filePathList[filePath] = false;
                    continue;
                }

                // A missing header or a missing add-on array counts as a failed read.
                if (headerInfo == null || jsonObject.Addons == null)
                {
                    // error
                    // delete addon info for listbox
                    filePathList[filePath] = false;
                    continue;
                }

                // Check Header
                if (!IsObjectArchive(headerInfo.Option))
                {
                    // error
                    // delete addon info for listbox
                    filePathList[filePath] = false;
                    continue;
                }

                // Check TargetPlatform
                if (!IsTargetPlatform(headerInfo.TargetPlatform))
                {
                    // error
                    // delete addon info for listbox
                    filePathList[filePath] = false;
                    continue;
                }

                // Number of addon is 1 (for D-Servier or D-Paser Developper)
                if (1 != jsonObject.Addons.Count)
                {
                    // Packages holding zero add-ons or several add-ons are rejected; only single
                    // add-on packages are accepted.
                    filePathList[filePath] = false;
                    continue;
                }

                foreach (ApkInfoJsonModel.CAddons addon in jsonObject.Addons)
                {
                    // Delete Duplicate
                    // same addon name delete
                    for (int i = 0; i < m_UnitInstallDlgAddOnList.Count; i++)
                    {
                        // An existing entry with the same add-on name is removed, so the newly
                        // chosen file replaces it.
                        UnitAddOnLibraryInstallDataInfo installInfo = m_UnitInstallDlgAddOnList[i];
                        // compare name
                        if (addon.Name == installInfo.Info.Name)
                        {
                            // remove
                            m_UnitInstallDlgAddOnList.RemoveAt(i);
                        }
                    }

                    // Get File Size
                    FileInfo info = new FileInfo(filePath);
                    // The file length is cast to int before CeilingSize turns it into kilobytes.
                    int fileSize = (int)info.Length;

                    // Add List
                    UnitAddOnLibraryInstallDataInfo dataInfo = new UnitAddOnLibraryInstallDataInfo();

                    // Newly added entries start out selected.
                    dataInfo.Info = addon;
                    dataInfo.Select = true;
                    // For example, a 5000-byte file becomes 8, that is two 4096-byte clusters of 4
                    // KB each.
                    dataInfo.Size = CeilingSize(fileSize);
                    dataInfo.OpenFilePath = filePath;

                    m_UnitInstallDlgAddOnList.Add(dataInfo);
                }

                // Sort List
                m_UnitInstallDlgAddOnList.Sort();
            }

            // Check Read Result each of file
            foreach (KeyValuePair<String, bool> item in filePathList)
            {
                // error
                if (!item.Value)
                {
                    // Any false flag, whether set above or passed in by the caller, makes the
                    // result -1; an empty dictionary returns 0.
                    retVal = -1;
                    break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Update Unit Install Dlg AddOn List (for Verify Result)
        /// </summary>
        /// <param name="infoList">Communication Info List</param>
        public virtual void SetUnitInstallDlgAddOnVerifyResultList(List<UnitAddOnCommunicationInfo> infoList)
        {
            // Search for name
            foreach (UnitAddOnCommunicationInfo target in infoList)
            {
                // Search Succeeded
                if (target.Success)
                {
                    // Search for name
                    foreach (UnitAddOnLibraryInstallDataInfo addon in m_UnitInstallDlgAddOnList)
                    {
                        // Name Matched
                        if (target.AddOnName == addon.Info.Name)
                        {
                            // Update verify result
                            addon.VerifyResult = target.Result;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Changing Unit IO Free Space into Kbytes (Ceiling)
        /// </summary>
        /// <param name="fileSize">file size</param>
        /// <returns>Free Space</returns>
        protected int CeilingSize(int fileSize)
        {
            // Rounds a byte count up to whole clusters and returns kilobytes. With 4096-byte
            // clusters each cluster is 4 KB, so 1 byte gives (0/4096)*4+4 = 4, 4096 gives 4, and
            // 4097 gives (4096/4096)*4+4 = 8. Zero and negative inputs are returned unchanged.
            int retSizeByKbyte = 0;

            int cluster       = GetClusterSize();
            int byteToKbyte   = 1024;

            if (0 >= fileSize)
            {
                retSizeByKbyte = fileSize;
            }
            else
            {
                // Subtracting 1 before the integer division keeps an exact multiple of the cluster
                // size at its own cluster count instead of adding one more cluster.
                retSizeByKbyte = ((fileSize - 1) / cluster) *  (cluster / byteToKbyte) + (cluster / byteToKbyte);
            }

            return retSizeByKbyte;
        }

        /// <summary>
        /// Create Unit Add On List CSV File
        /// </summary>
        /// <returns>true or false</returns>
        public virtual bool CreateCSVFile(string szPath)
        {
            // Writes a tab-separated report in UTF-16 with a byte order mark, replacing any file
            // at szPath. Any exception, whether from file access or string lookup, yields false,
            // and lines written before the failure stay in the file.
            bool returnFlag = true;

            try
            {
                // CSV Create
                using (StreamWriter streamWriter = new StreamWriter(szPath, false, Encoding.Unicode))
                {
                    // Line Data
                    String lineString = String.Empty;

                    // Title
                    String strSty   = m_stringTable.GetString((GXW3StringID)D_STRING_ID.AddOnManagementTitle);
                    String strTitle = m_stringTable.GetString((GXW3StringID)D_STRING_ID.AddOnManagementSubTitle);
                    // The first line is the title and subtitle, each in square brackets and
                    // separated by a tab.
                    lineString = String.Format("[{0}]\t[{1}]\r\n", strSty, strTitle);
                    streamWriter.Write(lineString);

                    // StyleType & Unit Name (unit quantity is one as well as always)
                    uint   unitIONumber = GetUnitIONumber();
                    String unitName = GetUnitName();
                    // The I/O number is written as four upper-case hex digits, so 992 becomes
                    // 03E0, followed by a colon and the unit name.
                    String strStyleType = String.Format("{0:X4}:{1}\t", unitIONumber, unitName);
                    streamWriter.Write(strStyleType);

                    // Unit Free Space
                    int freeSpace = m_UnitFreeSpace;
                    String strStyleSpace = m_stringTable.GetString((GXW3StringID)D_STRING_ID.AddOnManagementFreeSpace);
                    // Uses the stored value directly, so a unit whose free space was never read
                    // shows 0 here instead of -1.
                    String strTableFreeSpace = String.Format("{0} {1}\r\n", freeSpace, strStyleSpace);
                    streamWriter.Write(strTableFreeSpace);

                    // space
                    String strBlank = "\r\n";
                    streamWriter.Write(strBlank);


                    // Unit Table Title
                    String strTableName   = m_stringTable.GetString((GXW3StringID)D_STRING_ID.AddOnManagementTableName);
                    String strTableVer    = m_stringTable.GetString((GXW3StringID)D_STRING_ID.AddOnManagementTableVersion);
                    String strTableSize   = m_stringTable.GetString((GXW3StringID)D_STRING_ID.AddOnManagementTableSize);
                    String strTableInfo   = m_stringTable.GetString((GXW3StringID)D_STRING_ID.AddOnManagementTableInformation);
                    String strTableState  = m_stringTable.GetString((GXW3StringID)D_STRING_ID.AddOnManagementTableState);
                    lineString = String.Format("[{0}]\t[{1}]\t[{2}]\t[{3}]\t[{4}]\r\n", strTableName, strTableVer, strTableSize, strTableInfo, strTableState);
                    streamWriter.Write(lineString);

                    // Unit Table Body
                    String strValid   = m_stringTable.GetString((GXW3StringID)D_STRING_ID.AddOnManagementTableValid);
                    String strInvalid = m_stringTable.GetString((GXW3StringID)D_STRING_ID.AddOnManagementTableInvalid);
                    foreach (UnitAddOnLibraryDataInfo dataInfo in m_UnitAddOnList)
                    {
                        string status = string.Empty;
                        if (dataInfo.Valid)
                        {
                            status = strValid;
                        }
                        else
                        {
                            status = strInvalid;
                        }
                        String strState = status;
                        // The minor version is padded to three digits, so major 1 and minor 5
                        // print as 1.005. Size is the cluster-rounded kilobyte value.
                        string strLine = String.Format("{0}\t{1}\t{2}\t{3}.{4:000}\t{5}\r\n",
                            strState,
                            dataInfo.Info.Name , dataInfo.Size,
                            dataInfo.GetMajorVersion(), dataInfo.GetMinorVersion(),
                            GetDescriptionText(dataInfo.Info)
                            );
                        streamWriter.Write(strLine);
                    }

                }
            }
            catch (System.Exception)
            {
                returnFlag = false;
            }

            return returnFlag;
        }

        /// <summary>
        /// Clear UnitAddOnCommunication Info List
        /// </summary>
        public void ClearUnitAddOnCommunicationInfoList()
        {
            // AddUnitAddOnCommunicationInfoList only appends, so the work list must be cleared
            // here before building a new one.
            m_UnitAddOnCommunicationInfoList.Clear();
        }

        /// <summary>
        /// Get UnitAddOnCommunication Info List
        /// </summary>
        /// <returns>Unit AddOn List</returns>
        public List<UnitAddOnCommunicationInfo> GetUnitAddOnCommunicationInfoList()
        {
            return m_UnitAddOnCommunicationInfoList;
        }
        /// <summary>
        /// Appends one work entry for the controller. A null string argument leaves that property
        /// at whatever default UnitAddOnCommunicationInfo sets, while Valid and Install are always
        /// assigned. Nothing checks for an existing entry with the same name.
        /// </summary>
        public void AddUnitAddOnCommunicationInfoList(
            String AddOnName,
            String PcFilePath,
            String UnitFilePath,
            bool Valid = true,
            String Version = null,
            String AddOnType = null,
            bool Install = false
            )
        {
            UnitAddOnCommunicationInfo info = new UnitAddOnCommunicationInfo();
            if (AddOnName != null)
                info.AddOnName = AddOnName;
            if (PcFilePath != null)
                info.PcFilePath = PcFilePath;
            if (UnitFilePath != null)
                info.UnitFilePath = UnitFilePath;
            if (Version != null)
                info.Version = Version;
            if (AddOnType != null)
                info.AddOnType = AddOnType;
            info.Valid = Valid;
            info.Install = Install;
            
            m_UnitAddOnCommunicationInfoList.Add(info);
        }

        /// <summary>
        /// Get UnitAddOnCommunication Info List(Failed info list)
        /// </summary>
        /// <param name="addOnNameList">Failed AddOn Name List</param>
        public void GetFailedCommunicationInfoList(List<String> addOnNameList)
        {
            // Clear List
            addOnNameList.Clear();

            // Search failed element
            foreach (UnitAddOnCommunicationInfo info in m_UnitAddOnCommunicationInfoList)
            {
                // Failed
                if (!info.Success)
                {
                    // Add name list
                    addOnNameList.Add(info.AddOnName);
                }
            }
        }

        /// <summary>
        /// Install AddOn For Unit
        /// </summary>
        /// <returns>Result</returns>
        public virtual int InstallAddOnForUnit()
        {
            // Sends the whole shared work list, so callers must fill it with the add-ons to
            // install first. -1 means there is no controller; any other value comes from the
            // controller.
            if (null == this.m_AddOnManagementController)
                return -1;

            int returnFlag = 0;
            returnFlag = m_AddOnManagementController.InstallAddOnForUnit(m_UnitAddOnCommunicationInfoList);

            return returnFlag;
        }

        /// <summary>
        /// Like InstallAddOnForUnit, this acts on whatever entries the shared work list currently
        /// holds.
        /// </summary>
        public int UninstallAddOnForUnit()
        {
            if (null == this.m_AddOnManagementController)
                return -1;

            int returnFlag = 0;
            returnFlag = m_AddOnManagementController.UninstallAddOnForUnit(m_UnitAddOnCommunicationInfoList);

            return returnFlag;

        }

        /// <summary>
        /// Change AddOn For Unit
        /// </summary>
        /// <returns>Result</returns>
        public virtual int ChangeAddOnStateForUnit()
        {
            // Also acts on the current work list, which must already describe the add-ons whose
            // state is to change.
            if (null == this.m_AddOnManagementController)
                return -1;

            int returnFlag = 0;
            returnFlag = m_AddOnManagementController.ChangeAddOnStateForUnit(m_UnitAddOnCommunicationInfoList);

            return returnFlag;
        }

        /// <summary>
        /// Read Free Space For Unit
        /// </summary>
        /// <returns>Result</returns>
        public virtual int ReadtUnitFreeSpace()
        {
            // On a controller error the cached value and flag are left unchanged and the
            // controller's code is returned.
            int retVal = 0;

            if (null == this.m_AddOnManagementController)
            {
            	return -1;
            }

            int freeClusterNum = 0;
            retVal = m_AddOnManagementController.ReadAddOnCapacityForUnit(ref freeClusterNum);
            if (retVal != 0)
            {
                return retVal;
            }

            int cluster = GetClusterSize();
            // Widened to long before multiplying so large cluster counts do not overflow before
            // the division. For example, 100 free clusters give 100*4096/1024 = 400 KB.
            m_UnitFreeSpace = (int)(((long)freeClusterNum * cluster) / 1024); // Kbyte Size
            m_UnitFreeSpaceFlag = true;

            return retVal;
        }

        /// <summary>
        /// Get Free Space For Unit
        /// </summary>
        /// <returns>Free Space</returns>
        public int GetUnitFreeSpace()
        {
            // Returns -1 until ReadtUnitFreeSpace has succeeded at least once.
            int freeSpace = 0;

            if (m_UnitFreeSpaceFlag)
            {
                freeSpace = m_UnitFreeSpace;
            }
            else
            {
                freeSpace = -1;
            }
            return freeSpace;
        }

        /// <summary>
        /// Vefiry AddOn For Unit
        /// </summary>
        /// <returns>Result</returns>
        public int VerifyAddOnForUnit()
        {
            if (null == this.m_AddOnManagementController)
                return -1;

            int returnFlag = 0;
            // The verify results are copied into the install list even when the controller returns
            // an error; only entries whose Success is set are used.
            returnFlag = m_AddOnManagementController.VerifyAddOnForUnit(m_UnitAddOnCommunicationInfoList);

            // Set Value
            SetUnitInstallDlgAddOnVerifyResultList(m_UnitAddOnCommunicationInfoList);

            return returnFlag;
        }

        /// <summary>
        /// Get Install Addon List For Unit
        /// </summary>
        /// <returns>Result</returns>
        public virtual int GetInstallAddOnList()
        {
            // The order matters. The installed list is rebuilt from the unit's JSON before the
            // work list is filled from it, and sizes can only be copied back after the controller
            // has filled them in the work list. Each failing step returns its error code and
            // leaves the later steps undone.
            int retVal = 0;

            if (null == this.m_AddOnManagementController)
            {
                return -1;
            }

            // Read addon.json
            UnitAddOnCommunicationInfo info = new UnitAddOnCommunicationInfo();
            // The controller returns the raw JSON bytes in FileData, which are decoded as UTF-8
            // below.
            retVal = m_AddOnManagementController.ReadAddOnInstallInfoForUnit(ref info);
            if (retVal != 0)
            {
                return retVal;
            }

            // Update
            string jsonStr = System.Text.Encoding.UTF8.GetString(info.FileData.ToArray());
            // UpdateUnitAddOnList clears and rebuilds m_UnitAddOnList, so the previously displayed
            // list is discarded here.
            UpdateUnitAddOnList(jsonStr);

            /**Read AddOnSize*/
            ClearUnitAddOnCommunicationInfoList();

            // Set AddOnList Element
            foreach (UnitAddOnLibraryDataInfo InstallInfo in m_UnitAddOnList)
            {
                // Each entry gets only the add-on name and, as its unit path, the file name from
                // the JSON; SetUnitAddOnSize later matches on the file-name part of that path.
                AddUnitAddOnCommunicationInfoList(InstallInfo.Info.Name, null, InstallInfo.Info.FileName);
            }

            // Read Size
            retVal = m_AddOnManagementController.ReadAddOnSizeForUnit(ref m_UnitAddOnCommunicationInfoList);
            if (retVal != 0)
            {
                return retVal;
            }

            /**Set UnitAddOnSize*/
            // change ceiling size and update to UnitAddOnList element
            SetUnitAddOnSize(m_UnitAddOnCommunicationInfoList);

            return retVal;
        }

        /// <summary>
        /// Set Ceiling UnitAddOnSize
        /// </summary>
        protected void SetUnitAddOnSize(List<UnitAddOnCommunicationInfo> dataInfoList)
        {
            // Matches each installed add-on to a work entry by file name alone, ignoring
            // directories. An add-on with no match keeps its current Size, which is 0 after
            // UpdateUnitAddOnList.
            foreach (UnitAddOnLibraryDataInfo dataInfo in m_UnitAddOnList)
            {
                // fileinfomation.NameはlengthがMAXのため、ファイル名のみに置き換える
                string strFilePathFileName = Path.GetFileName(dataInfo.Info.FileName);
                foreach (UnitAddOnCommunicationInfo communicationInfo in dataInfoList)
                {
                    // 読み込んだCommunicationInfoのFilePathからファイル名(拡張子付き)のみを取得
                    string strUnitCFilePathFileNameWithExtension = Path.GetFileName(communicationInfo.UnitFilePath);

                    // ファイル名(with 拡張子)で比較
                    if (strFilePathFileName == strUnitCFilePathFileNameWithExtension)
                    {
                        // Calc ceiling size (Kbyte)
                        dataInfo.Size = CeilingSize(communicationInfo.Size);
                        // Stops at the first match, so a later entry with the same file name is
                        // not used.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Get AddOn Valid Status
        /// </summary>
        /// <param name="addonPath">AddOn Path</param>
        /// <returns>stet</returns>
        protected virtual bool GetAddOnValidStatus(string addonPath)
        {
            // Return Value
            bool returnFlag = false;

            // A case-sensitive substring test on the status text: "Disabled" anywhere in it marks
            // the add-on invalid, and any other status counts as valid.
            string pathWord = "Disabled";
            if (addonPath.Contains(pathWord))
            {
                returnFlag = false;
            }
            else
            {
                returnFlag = true;
            }
            return returnFlag;
        }

        /// <summary>
        /// PlatformInfo is included in TargetPlatform
        /// </summary>
        /// <param name="targetPlatform">TargetPlatform Info</param>
        /// <returns>bool</returns>
        protected bool IsTargetPlatform(ulong targetPlatform)
        {
            // True when an entry of PlatformInfoList shares at least one bit with the header's
            // platform mask and also has the same unit type as m_UnitType. For example, a header
            // mask of 0x6 matches an entry with mask 0x2 only if that entry's unit type equals
            // m_UnitType.
            bool bIsTargetplatform = false;

            foreach (AddOnManagementDefine.PlatformInfoStruct item in AddOnManagementDefine.PlatformInfoList)
            {
                if ((item.TargetPlatform & targetPlatform) != 0UL && m_UnitType == item.UnitType)
                {
                    bIsTargetplatform = true;
                    break;
                }
            }
            return bIsTargetplatform;
        }

        /// <summary>
        /// Header's Object Archive 
        /// </summary>
        /// <param name="Option">Option</param>
        /// <returns>bool</returns>
        protected bool IsObjectArchive(ulong Option)
        {
            bool bRet = false;

            // Tests the bit with value 2 in the header option, so 0x6 passes and 0x5 fails.
            if ((OPTION_OBJECT_ARCHIVE & Option) != 0UL)
            {
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// Cluster Size
        /// </summary>
        /// <returns>Cluster Size (byte)</returns>
        protected int GetClusterSize()
        {
            // Every size conversion in this class uses this value, so changing it changes both
            // free space and add-on sizes.
            return CLUSTER_SIZE;
        }

        public virtual List<DetailedAddonRow> GetDetailedAddonList()
        {
            // Returns a new empty list each time; derived classes can override it.
            return new List<DetailedAddonRow>();
        }

        public void SetTargetMode(TargetMode mode)
        {
            m_targetMode = mode;
        }
        #endregion

        public virtual int CheckUnitInstallDlgAddOnList(SortedDictionary<String, bool> filePathList)
        {
            // Runs the same package checks as UpdateUnitInstallDlgAddOnList and flags rejected
            // files the same way, but adds nothing to the install list. This lets files be tested
            // without changing what the dialog shows.
            int retVal = 0;

            if (null == this.m_AddOnManagementController) {
                return -1;
            }

            // Get Filepath List
            List<String> _filePathList = new List<String>(filePathList.Keys);

            // Get Addon Info
            foreach (String filePath in _filePathList)
            {
                ApkInfoJsonModel jsonObject = null;
                ApkFileHeaderInfo headerInfo = null;
                retVal = m_AddOnManagementController.GetAddOnInformationFromApkFile(filePath, ref headerInfo, ref jsonObject);
                if (retVal != 0)
                {
                    // error
                    // delete addon info for listbox
                    filePathList[filePath] = false;
                    continue;
                }

                if (headerInfo == null || jsonObject.Addons == null)
                {
                    // error
                    // delete addon info for listbox
                    filePathList[filePath] = false;
                    continue;
                }

                // Check Header
                if (!IsObjectArchive(headerInfo.Option))
                {
                    // error
                    // delete addon info for listbox
                    filePathList[filePath] = false;
                    continue;
                }

                // Check TargetPlatform
                if (!IsTargetPlatform(headerInfo.TargetPlatform))
                {
                    // error
                    // delete addon info for listbox
                    filePathList[filePath] = false;
                    continue;
                }

                // Number of addon is 1 (for D-Servier or D-Paser Developper)
                if (1 != jsonObject.Addons.Count)
                {
                    // Same single add-on rule as in UpdateUnitInstallDlgAddOnList.
                    filePathList[filePath] = false;
                    continue;
                }
            }

            // Check Read Result each of file
            foreach (KeyValuePair<String, bool> item in filePathList)
            {
                // error
                if (!item.Value)
                {
                    // As in UpdateUnitInstallDlgAddOnList, any false flag gives -1, and an empty
                    // dictionary returns 0.
                    retVal = -1;
                    break;
                }
            }

            return retVal;
        }
    }
}

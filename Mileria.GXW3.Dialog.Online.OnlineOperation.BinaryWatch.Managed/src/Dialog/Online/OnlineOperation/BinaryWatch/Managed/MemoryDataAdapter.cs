using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;

using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.User;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;

using Mileria.GXW3.Controller.ReferenceData.Managed;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;

using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.BinaryWatch;
using BinaryWatch;

using Mileria.GXW3.Utility.Managed;

using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;

using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using User = Mileria.GXW3.Entity.Managed.Base.User;
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed
{
    /// <summary>
    /// Class where the interface part and core logic part of Memory are cut off.
    /// </summary>
    public abstract class MemoryDataAdapter : IDisposable
    {
        #region member variables
        /// <summary>
        /// Managed resource environment invalidation flag
        /// </summary>
        protected bool disposed;
        // Device analyzer
        protected CDeviceAnalyzerProxy m_deviceAnalyzer;
        // Font information.
        private FontInfo m_fontInfo;

        #endregion
        #region Constructor/Destructor
        /// <summary>
        /// constructor
        /// </summary>
        public MemoryDataAdapter()
        {
            // Device analyzer
            m_deviceAnalyzer = new CDeviceAnalyzerProxy();

        }
        /// <summary>
        /// destructor
        /// </summary>
        ~MemoryDataAdapter()
        {
            // Calling common Free process (false to the argument to delete only unmanaged resources)
            Dispose(false);
        }

        /// <summary>
        /// Releasing unmanaged resources
        /// </summary>
        public virtual void Dispose()
        {
            // Calling common Free processing (true, so delete both managed and unmanaged)
            Dispose(true);

            // Suppress unnecessary Finalize() process when Free process has already done.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Free process
        /// </summary>
        /// <param name="disposing">true: delete both managed and unmanaged. false: delete only unmanaged resource.</param>
        protected virtual void Dispose(bool disposing)
        {
            // The disposed flag makes repeated Dispose calls do nothing.
            if (!disposed)
            {
                // Releasing managed resources
                if (disposing)
                {

                    if (null != m_fontInfo)
                    {
                        m_fontInfo.Dispose();
                        // The fields are cleared so that no later call can reach disposed objects.
                        m_fontInfo = null;
                    }

                    // Device analyzer
                    // Acquire and release the resources retained by the CDeviceAnalyzerProxy class.
                    if (null != m_deviceAnalyzer)
                    {
                        m_deviceAnalyzer.Dispose();
                        m_deviceAnalyzer = null;
                    }
                }
                // Note that the environment has been invalidated.
                disposed = true;
            }
        }
        #endregion
        #region Methods
        #region Methods for bit array

        /// <summary>
        /// Get the comment assigned to the label.
        /// </summary>
        /// <param name="labelID">Label Element ID</param>
        /// <param name="arrayOffset">Variable name + array information</param>
        /// <returns>
        /// Assigned comment. "" on failure.
        /// </returns>
        public string GetLabelComment(ulong labelID, string arrayOffset)
        {
            string scopeName = "";
            string valueName = "";

            // Split into POU name and variable name
            if (SplitScopeAndValue(arrayOffset, ref scopeName, ref valueName))
            {
                // After a scope split only the part after "/" is used as the instance name. The
                // label ID is replaced by the POU's local label, which is 0 if that POU is not
                // found.
                arrayOffset = valueName;
                // Use the local label of the POU
                labelID = GetLocalLabelElementId(scopeName);
            }

            // Convert the array information into comma separated form
            arrayOffset = arrayOffset.Replace("].[", "][").Replace("][", ",");

            return SeeAssignedComment(labelID, arrayOffset);
        }

        /// <summary>
        /// Get the local label element ID.
        /// </summary>
        /// <param name="pouName">POU name</param>
        /// <returns>
        /// Found Label Element ID. 0 is returned when acquisition fails.
        /// </returns>
        private ulong GetLocalLabelElementId(string pouName)
        {
            ulong localLabelID = 0;
            bool isFindPrgPou = false;
            IPrgPou prgPou = null;
            // Search Result Storage Array
            IElement[] foundPrgPous;
            IElement[] foundLocalLabels;
            // Get project root
            IRoot root = GetProjectRoot();
            if (null != root)
            {
                // PRG search under the project root
                foundPrgPous = root.FindDescendants(Project.Types.PrgPou);
                if (null != foundPrgPous)
                {
                    for (int i = 0; i < foundPrgPous.Length; i++)
                    {
                        prgPou = (IPrgPou)foundPrgPous[i];
                        // A null entry ends the search as not found, even if a matching PRG comes
                        // later in the array.
                        if (null == prgPou)
                        {
                            // Abnormal end if acquisition fails
                            isFindPrgPou = false;
                            break;
                        }
                        // Compare PRG names
                        if (pouName == prgPou.Name)
                        {
                            isFindPrgPou = true;
                            break;
                        }
                    }
                    // Search for local labels if PRG is found
                    if (isFindPrgPou)
                    {
                        // Only the first local label child is taken.
                        foundLocalLabels = prgPou.FindChildren(Project.Types.LocalLabel);
                        if (null != foundLocalLabels && foundLocalLabels.Length != 0)
                        {
                            // Only one local label can exist because it will be found uniquely.
                            localLabelID = foundLocalLabels[0].ElemId;
                        }
                    }
                }
            }
            return localLabelID;
        }

        /// <summary>
        /// Get the project route.
        /// </summary>
        /// <returns>
        /// Found project root. failed to obtain null
        /// </returns>
        private IRoot GetProjectRoot()
        {
            IRoot root = null;
            // Using the EntityProvider class
            using (EntityProvider provider = new EntityProvider())
            {
                // Get the project root.
                root = provider.FindRoot("Project");
            }

            return root;
        }

        /// <summary>
        /// Acquires the comment assigned to the label name.
        /// </summary>
        /// <param name="labelID">Label ID</param>
        /// <param name="instanceName">Instance name</param>
        /// <returns>
        /// Failure return "",When successful a character string indicating a comment.
        /// </returns>
        public string SeeAssignedComment(ulong labelID, string instanceName)
        {
            string szComment = "";

            // ILabelReferenceDataController Use interface
            ILabelReferenceDataController ctlReferenceData = null;
            // If the reference-data service cannot be provided, "" is returned, the same as when
            // no comment is assigned.
            if (new ServiceProvider().ProvideService(out ctlReferenceData))
            {
                szComment = ctlReferenceData.SeeAssignedComment(labelID, instanceName);
            }

            return szComment;
        }

        /// <summary>
        /// Specifies the comment for each element of the array.
        /// </summary>
        /// <param name="labelID">label ID</param>
        /// <param name="rowID">Row ID information (32-bit data) that can be registered</param>
        /// <param name="arrayOffset">Array offset</param>
        /// <param name="bitPosition">Specified bit position</param>
        /// <returns>
        /// Return "", When successful a character string indicating a comment.
        /// </returns>
        public string GetElementwiseComment(ulong labelID, uint rowID, string arrayOffset, int bitPosition)
        {
            string szComment = "";

            //ILabelReferenceDataController Use interface
            ILabelReferenceDataController ctlReferenceData = null;
            if (new ServiceProvider().ProvideService(out ctlReferenceData))
            {
                // The 32-bit row ID is widened to the 64-bit form the controller expects.
                szComment = ctlReferenceData.GetElementwiseComment(labelID, (ulong)rowID, arrayOffset, bitPosition);

            }

            return szComment;
        }
        /// <summary>
        /// Font information is acquired.
        /// </summary>
        /// <param name="info">Stored font information</param>
        /// <returns>
        /// true: Normal, false: Abnormal
        /// </returns>
        public bool GetFontInfo(out FontInfo info)
        {
            info = null;

            // The cached FontInfo is shared with every caller and is disposed by Dispose. Callers
            // must not dispose it or keep it past this object's lifetime.
            if (null != m_fontInfo)
            {
                info = m_fontInfo;
                return true;

            }

            // Font information is acquired. (The default font is targeted.)
            bool isSuccess = this.GetDefaultFontInfo(out m_fontInfo);
            if (true == isSuccess)
            {
                // success to obtain
                info = m_fontInfo;
            }

            return isSuccess;
        }

        /// <summary>
        /// Get information on the default font.
        /// </summary>
        /// <param name="info">Stored font information</param>
        /// <returns>
        /// true: Normal, false: Abnormal
        /// </returns>
        public bool GetDefaultFontInfo(out FontInfo info)
        {
            bool success = false;
            info = null;

            // Using the EntityProvider class
            using (EntityProvider provider = new EntityProvider())
            {
                IColorFontInfo colorFontInfo = null;
                ColorFontData colorFontData = null;

                // Get font data.
                colorFontInfo = (IColorFontInfo)provider.FindFirstElement(User.Types.ColorFontInfo, User.IColorFontInfoConstants.DEFAULT_AE_ELEMID);
                if (null != colorFontInfo)
                {
                    // Acquire color font data of monitor dangerous device.
                    success = colorFontInfo.GetColorFontData(User.FONT_COLOR_KIND.MonitorDangerousDevice, out colorFontData);
                    if (success)
                    {
                        // success to obtain
                        info = new FontInfo(colorFontData.font);
                    }
                }
            }
            return success;
        }
        /// <summary>
        /// We will issue an incremental device name.
        /// </summary>
        /// <param name="assignedName">Name to be incremented</param>
        /// <param name="increaseNo">Number to increase first</param>
        /// <param name="resutlString">Storage variable for incremental device name</param>
        /// <returns>
        /// true: Normal, false: Abnormal
        /// </returns>
        public bool IncreaseDeviceNo(string assignedName, uint increaseNo, ref string resutlString)
        {
            // Success / failure flag return value
            bool result = false;

            resutlString = "";

            string increaseString = "";

            // Names that carry an index register are never passed to the analyzer whole. An empty
            // result from the plain step below also falls through to the suffix path.
            if (!m_deviceAnalyzer.HasIndexForDevice(assignedName))
            {
                increaseString = m_deviceAnalyzer.IncreaseDeviceNo(assignedName, increaseNo);
            }


            // An empty string from the analyzer means the step failed. When that happens the
            // suffix split is tried before the method gives up.
            if ("" == increaseString)
            {


                int wholeLength = assignedName.Length;
                // Devices with an index-register suffix are stepped by cutting the name at the
                // last "Z", or at the last "LZ" when one exists, so that the "L" stays with the
                // suffix. For "D100Z2" the head is "D100" and the tail is "Z2". If the analyzer
                // returns "D103" for the head, the result is "D103Z2".
                int lastIndex = assignedName.LastIndexOf("Z");
                // LZ the case was added
                int LZSubcheck = assignedName.LastIndexOf("LZ");
                if (-1 != LZSubcheck)
                {
                    lastIndex = LZSubcheck;
                }

                if (-1 == lastIndex)
                {
                    return false;
                }
                string lastZ = assignedName.Substring(lastIndex, wholeLength - lastIndex);
                string headString = assignedName.Substring(0, lastIndex);

                // Issue an incremental device name.
                increaseString = m_deviceAnalyzer.IncreaseDeviceNo(headString, increaseNo);

                if ("" != increaseString)
                {
                    increaseString = increaseString + lastZ;
                    result = true;
                }
            }
            else
            {
                result = true;
            }

            if (result)
            {
                // resutlString is written only on success and otherwise stays "", so callers can
                // rely on the bool alone.
                resutlString = increaseString;
            }
            return result;
        }



        /// <summary>
        /// Get the comment stored in the 1st row data with the label name as the key.
        /// </summary>
        /// <param name="labelElementID">Label Element ID</param>
        /// <param name="szLabelName">Label name + array information</param>
        /// <param name="szLabelComment">Label comment</param>
        /// <returns>
        /// Success or failure of acquisition
        /// </returns>
        /// <remarks>
        /// Supports labels with arrays and subarrays.
        /// [It does not support bit string specification with label name/at expansion specification with array (example: LabelName.0, Label.abcdefgh.a). 
        /// ]
        /// </remarks>
        public bool GetLabelCommentFromRowData(ulong labelElementID, string szLabelName, ref string szLabelComment)
        {


            int wholeNo = 0;
            bool isFindComment = false;

            // Label name (only for comparison or acquisition)
            string szCmpLabelName = "";

            string szLabelNameInit = szLabelName;

            string SpltArrayOffsetPrefix = "";

            // Escape label name
            string splitScopeName = "";

            // Row acquisition processing
            IRowData Row = null;

            // Column acquisition processing
            IColumnData Column = null;

            // Label Setting Interface Acquisition from the Controller
            ILabelReferenceDataController ctlReferenceData = null;
            if (!new ServiceProvider().ProvideService(out ctlReferenceData))
            {
                return false;
            }

            //Split into area names and label names


            if (SplitScopeAndValue(szLabelNameInit, ref SpltArrayOffsetPrefix, ref splitScopeName))
            {
                szLabelNameInit = splitScopeName;
            }

            // Comment data
            List<string> sMemberList = new List<string>();

            // Read the label name with the cutout

            SplitValue(ref szLabelNameInit, ref sMemberList, ref wholeNo);

            // The segments are walked from the end. Bracketed indexes and single-character
            // segments are skipped, and the first other segment is taken as the label name. For
            // "St.Arr[1,2]" this gives "Arr". If every segment is skipped, the name compared stays
            // "".
            while (0 < wholeNo)
            {
                string szElemString = sMemberList[wholeNo - 1];
                Match match = Regex.Match(szElemString, @"\d");

                Match matchAbc = Regex.Match(szElemString, @"[abcdef] | [ABCDEF]");
                string matchString = match.Value;
                string matchStringAbc = matchAbc.Value;
                // Regex.Match returns the first match only, so an equal comparison holds only when
                // the whole segment is a single matching character, such as "3".
                if (((string.Empty != matchString) && (szElemString == matchString))
                    || ((string.Empty != matchStringAbc) && (szElemString == matchStringAbc)))
                {
                    // Decrease the assumed "[" or "]"
                    wholeNo--;
                }
                else if (szElemString.Contains("[") && szElemString.Contains("]"))
                {
                    // Decrease the assumed "[" or "]"
                    wholeNo--;
                }
                else
                {
                    // Label, if normal
                    szCmpLabelName = szElemString;
                    break;
                }
            }

            ctlReferenceData.SeeLabelInfoByLabelName(labelElementID, szCmpLabelName, ref Row, "Project");
            // Search for a label name with a label name that matches the row data stored in the 1st row data
            if (null != Row)
            {
                List<IRowData> targetRowDataList = new List<IRowData>();
                targetRowDataList.Add(Row);

                foreach (IRowData targetRowData in targetRowDataList)
                {
                    List<COLUMNID_LIST> columnIDList = new List<COLUMNID_LIST>();
                    List<IColumnData> columnDataList = new List<IColumnData>();

                    // Get the optional label comment to acquire
                    COLUMNID_LIST nCmtColumnID = GetLabelCmtColumNo(GetCmtSetNo());

                    // Get the column ID of the label to be acquired
                    GetCurrentLabelColumList(ref columnIDList);

                    // Acquisition of column information within a specific row
                    targetRowData.GetColumnDataByColumnID(columnIDList, columnDataList);

                    // Get column data.
                    foreach (IColumnData tmpColumn in columnDataList)
                    {
                        Column = (IColumnData)tmpColumn;
                        COLUMNID_LIST nColumnId = (COLUMNID_LIST)Column.ColumnID;
                        // If several columns carry the comment ID, the last one wins.
                        // szLabelComment is left unchanged when none does.
                        if (nCmtColumnID == nColumnId)
                        {
                            // Get a column string
                            szLabelComment = Column.ColumnStringValue;

                            // Success flag set
                            isFindComment = true;
                        }
                    }
                    // There is only one row in the list, so a missing comment column makes the
                    // whole call fail.
                    if (!isFindComment)
                    {
                        return false;
                    }
                }
                // Erase the row data list
                targetRowDataList.Clear();
            }


            return true;
        }

        /// <summary>
        /// After character strings are erased character by character, they are buttoned in the character string array.
        /// </summary>
        /// <param name="szStr">Character string before character erasing</param>
        /// <param name="szMemberList">Stored 1-character chopped character string</param>
        /// <param name="nListCnt">Number of character element numbers transitioned (0 to 1 stand)</param>
        /// <returns>
        /// Success or failure of character buttoning
        /// </returns>
        public bool SplitValue(ref string szStr, ref List<string> szMemberList, ref int nListCnt)
        {
            bool bisSuccess = true;
            // Label name Store
            string workStr = szStr;
            string szCutData;
            int j = 0;
            // Commas are turned back into bracket pairs, and every "[" gets a leading dot so that
            // each index becomes its own segment. "St.Arr[1,2]" becomes "St.Arr.[1].[2]" and
            // splits into "St", "Arr", "[1]", "[2]".
            workStr = workStr.Replace(",", "][");
            workStr = workStr.Replace("[", ".[");
            // A name that starts with "[" would otherwise produce a leading dot and an empty first
            // segment.
            workStr = workStr.TrimStart(Convert.ToChar("."));
            int i = workStr.IndexOf(".");

            while (i >= 0)
            {
                szCutData = workStr.Substring(j, i - j);
                j = i + 1;
                // Empty segments, such as those from "..", are not stored and are not counted.
                if (string.Empty != szCutData)
                {
                    szMemberList.Add(szCutData);
                    // The count is added to, not reset, and the list is appended to. Callers must
                    // pass 0 and an empty list for the count to match the list.
                    nListCnt = nListCnt + 1;
                }
                i = workStr.IndexOf(".", j);
            }
            szCutData = workStr.Substring(j, workStr.Length - j);
            if (string.Empty != szCutData)
            {
                szMemberList.Add(szCutData);
                nListCnt = nListCnt + 1;
            }



            // This method always returns true.
            return bisSuccess;
        }
        /// <summary>
        /// Acquire the column number value of the optional label comment.
        /// </summary>
        /// <param name="CmtSettingNo">Optional label comment order number</param>
        /// <returns>There is a COLUMNID_LIST value corresponding to the optional label comment order number.</returns>
        public COLUMNID_LIST GetLabelCmtColumNo(int CmtSettingNo)
        {
            // This value is returned for any order number with no matching setting.
            COLUMNID_LIST nCmtColumnID = (COLUMNID_LIST)99;
            if (CmtSettingNo == (int)MultiCommentSettingNo.SETTING_COMMENT_01)
            {
                nCmtColumnID = COLUMNID_LIST.COLUMNID_COMMENT1;
            }
            else if (MultiCommentSettingNo.SETTING_COMMENT_02 == (MultiCommentSettingNo)CmtSettingNo)
            {
                nCmtColumnID = COLUMNID_LIST.COLUMNID_COMMENT2;
            }
            else if (MultiCommentSettingNo.SETTING_COMMENT_03 == (MultiCommentSettingNo)CmtSettingNo)
            {
                nCmtColumnID = COLUMNID_LIST.COLUMNID_COMMENT3;
            }
            else if (MultiCommentSettingNo.SETTING_COMMENT_04 == (MultiCommentSettingNo)CmtSettingNo)
            {
                nCmtColumnID = COLUMNID_LIST.COLUMNID_COMMENT4;
            }
            else if (MultiCommentSettingNo.SETTING_COMMENT_05 == (MultiCommentSettingNo)CmtSettingNo)
            {
                nCmtColumnID = COLUMNID_LIST.COLUMNID_COMMENT5;
            }
            else if (MultiCommentSettingNo.SETTING_COMMENT_06 == (MultiCommentSettingNo)CmtSettingNo)
            {
                nCmtColumnID = COLUMNID_LIST.COLUMNID_COMMENT6;
            }
            else if (MultiCommentSettingNo.SETTING_COMMENT_07 == (MultiCommentSettingNo)CmtSettingNo)
            {
                nCmtColumnID = COLUMNID_LIST.COLUMNID_COMMENT7;
            }
            else if (MultiCommentSettingNo.SETTING_COMMENT_08 == (MultiCommentSettingNo)CmtSettingNo)
            {
                nCmtColumnID = COLUMNID_LIST.COLUMNID_COMMENT8;
            }
            else if (MultiCommentSettingNo.SETTING_COMMENT_09 == (MultiCommentSettingNo)CmtSettingNo)
            {
                nCmtColumnID = COLUMNID_LIST.COLUMNID_COMMENT9;
            }
            else if (MultiCommentSettingNo.SETTING_COMMENT_10 == (MultiCommentSettingNo)CmtSettingNo)
            {
                nCmtColumnID = COLUMNID_LIST.COLUMNID_COMMENT10;
            }
            else if (MultiCommentSettingNo.SETTING_COMMENT_11 == (MultiCommentSettingNo)CmtSettingNo)
            {
                nCmtColumnID = COLUMNID_LIST.COLUMNID_COMMENT11;
            }
            else if (MultiCommentSettingNo.SETTING_COMMENT_12 == (MultiCommentSettingNo)CmtSettingNo)
            {
                nCmtColumnID = COLUMNID_LIST.COLUMNID_COMMENT12;
            }
            else if (MultiCommentSettingNo.SETTING_COMMENT_13 == (MultiCommentSettingNo)CmtSettingNo)
            {
                nCmtColumnID = COLUMNID_LIST.COLUMNID_COMMENT13;
            }
            else if (MultiCommentSettingNo.SETTING_COMMENT_14 == (MultiCommentSettingNo)CmtSettingNo)
            {
                nCmtColumnID = COLUMNID_LIST.COLUMNID_COMMENT14;
            }
            else if (MultiCommentSettingNo.SETTING_COMMENT_15 == (MultiCommentSettingNo)CmtSettingNo)
            {
                nCmtColumnID = COLUMNID_LIST.COLUMNID_COMMENT15;
            }
            else if (MultiCommentSettingNo.SETTING_COMMENT_16 == (MultiCommentSettingNo)CmtSettingNo)
            {
                nCmtColumnID = COLUMNID_LIST.COLUMNID_COMMENT16;
            }
            return nCmtColumnID;
        }
        /// <summary>
        /// Get the column number that is needed for the current display on the label line.
        /// </summary>
        /// <param name="columnIDList">Column ID List</param>
        /// <returns>Acquisition state</returns>
        public bool GetCurrentLabelColumList(ref List<COLUMNID_LIST> columnIDList)
        {
            COLUMNID_LIST nCmtColumnID = GetLabelCmtColumNo(GetCmtSetNo());

            columnIDList.Add(COLUMNID_LIST.T_FB_INSTANCENAME);

            columnIDList.Add(COLUMNID_LIST.COLUMNID_LABELNAME);

            columnIDList.Add(COLUMNID_LIST.COLUMNID_MELSEC_DEVICE);

            columnIDList.Add(COLUMNID_LIST.COLUMNID_DATATYPE);

            // The comment column is placed after the four fixed columns. The list is appended to,
            // not cleared, so calling this twice on one list duplicates entries.
            columnIDList.Add(nCmtColumnID);



            return true;
        }
        /// <summary>
        /// Get the number associated with the selection of any comment.
        /// </summary>
        /// <remarks>
        /// Set the default value to 0.
        /// </remarks>
        /// <returns>returns the optional comment order number</returns>
        public int GetCmtSetNo()
        {
            int CmtSettingNo = 0;

            IMultiCommentSetting CommentSetting = null;

            using (EntityProvider entpro = new EntityProvider())
            {
                // The first MultiCommentSetting element in the project decides the visible comment
                // number. If there is none, 0 is returned.
                IElement[] Root = entpro.FindRoot("Project").FindDescendants(Project.Types.MultiCommentSetting);
                if (Root.Length != 0)
                {
                    CommentSetting = Root[0] as IMultiCommentSetting;
                    if (null != CommentSetting)
                    {
                        CmtSettingNo = CommentSetting.GetVisibleNo();

                    }
                }
            }

            return CmtSettingNo;
        }
        /// <summary>
        /// Devide the Variable name
        /// </summary>
        /// <param name="szLabelName">Variable name with optional scope name</param>
        /// <param name="szScopeName">Scope name before the delimiter</param>
        /// <param name="szSplitValueName">Variable name after the delimiter</param>
        /// <returns>true if a scope name was found</returns>
        public bool SplitScopeAndValue(string szLabelName, ref string szScopeName, ref string szSplitValueName)
        {
            bool bisSuccess = true;
            int startIndex = 0;
            szScopeName = "";
            // Only the first "/" separates scope from value. "A/B/C" gives scope "A" and value
            // "B/C".
            int splitIndex = szLabelName.IndexOf("/");

            if (-1 == splitIndex)
            {
                bisSuccess = false;
            }

            if (!bisSuccess)
            {
                // When there is no "/", the whole input is returned as the value and the scope is
                // "".
                szSplitValueName = szLabelName;
            }
            else
            {
                szScopeName = szLabelName.Substring(startIndex, splitIndex);
                szSplitValueName = szLabelName.Substring(splitIndex + 1, szLabelName.Length - (splitIndex + 1));
            }

            return bisSuccess;


        }





        #endregion

        #endregion
    }
}

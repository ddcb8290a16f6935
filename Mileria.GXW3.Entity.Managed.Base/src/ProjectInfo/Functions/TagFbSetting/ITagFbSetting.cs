/*
 * Declares the contract for the tag FB setting data of a project. Callers write and read two sets
 * of TagFbRowModel rows, the setting rows and the apply rows, either by a list of row numbers or
 * all at once; the rows come back through out lists. Paired Set/Get methods hold the other values:
 * numbers, flags, a build ID and a grid property model. Every bool that crosses the boundary is
 * marshaled as one byte.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting
{
    /// <summary>
    /// Provides methods to access the TagFb Setting Data.
    /// </summary>
    public interface ITagFbSetting : IProjectData
    {
        /// <summary>
        /// U1 marshals the bool as a single byte rather than the four-byte Win32 BOOL.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetTagFbSettingRows(List<TagFbRowModel> listTagFbSettingInfo);
        /// <summary>
        /// Rows are picked by the numbers in the input list and returned through the out list.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetTagFbSettingRows(List<uint> lstTagFbNoList, out List<TagFbRowModel> listTagFbSettingInfo);
        /// <summary>
        /// bFillBlank is marshaled as one byte, like the result.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetTagFbSettingAllRows([MarshalAs(UnmanagedType.U1)] bool bFillBlank, out List<TagFbRowModel> listTagFbSettingInfo);

        /// <summary>
        /// Unlike SetTagFbSettingRows, the apply-row setter returns no result.
        /// </summary>
        void SetTagFbSettingApplyRows(List<TagFbRowModel> listTagFbSettingInfo);
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetTagFbSettingApplyRows(List<uint> managedRowNoList, out List<TagFbRowModel> listTagFbSettingInfo);
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetTagFbSettingApplyAllRows(out List<TagFbRowModel> listTagFbSettingInfo);

        void SetHeadPointFileRegisterZR(int iHeadPointFileRegisterZR);
        int GetHeadPointFileRegisterZR();

        void SetMaxTagFB(int iMaxTagFB);
        int GetMaxTagFB();

        void SetTagFbSettingChange([MarshalAs(UnmanagedType.U1)] bool bTagFbSettingChange);
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetTagFbSettingChange();

        void SetForceCloseTagFbSettingWindow([MarshalAs(UnmanagedType.U1)] bool bForceCloseWindow);
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetForceCloseTagFbSettingWindow();

        void SetBuildID(string szBuildId);
        string GetBuildID();

        string GetWorkAreaPath();

        void SetLimitToNumberOfCharacters([MarshalAs(UnmanagedType.U1)] bool bLimitToNumberOfCharacters);
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetLimitToNumberOfCharacters();

        void SetRemoveUnderscoreOfTagName([MarshalAs(UnmanagedType.U1)] bool bRemoveUnderscoreOfTagName);
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetRemoveUnderscoreOfTagName();
        [return: MarshalAs(UnmanagedType.U1)]
        bool CheckDuplicateLabelName(TagFbRowModel tagFbSettingInfo);

        void RequestToSetAllUnCompileFlgReassignment();

        /// <summary>
        /// The default is only readable; the value in use has its own Set/Get pair below.
        /// </summary>
        int GetDefaultTagCommTransactionsPerScan();    
        void SetTagCommTransactionsPerScan(int iTagCommTransactionsPerScan);
        int GetTagCommTransactionsPerScan();

        /// <summary>
        /// Takes no argument, so the value it sets comes from the implementation.
        /// </summary>
        void SetTagFbMinAppVersion();

        void SetTagFbGridProperty(TagFbGridPropertyModel tagFbGridProperty);
        TagFbGridPropertyModel GetTagFbGridProperty();
    }
}

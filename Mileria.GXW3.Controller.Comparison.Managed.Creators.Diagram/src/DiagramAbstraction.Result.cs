using System;
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Base.Comparison;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.Diagram
{
    /// <summary>The program result element's list and settings, as the page reads and sets them.</summary>
    public abstract partial class DiagramAbstraction
    {
        /// <summary>The result's rows (DiagramResultKey columns).</summary>
        public IListType ResultList
        {
            get { return ((IListResult)ResultElement).ResultList; }
        }

        /// <summary>Whether the source program can be jumped to from a row.</summary>
        public bool SrcJumpFlg
        {
            get { return ((IDiagramResult)ResultElement).SrcJumpFlg; }
        }

        private void SetResultMessageMap(ref Dictionary<string, string> resultMessageMap)
        {
            ((IDiagramResult)ResultElement).ResultMessageMap = resultMessageMap;
        }

        private void SetResultHeaderList(ref List<Tuple<string, string>> resultHeaderList)
        {
            ((IListResult)ResultElement).HeaderList = resultHeaderList;
        }
    }

    /// <summary>
    /// The status of a result row as the page's status texts name it: the row status codes the
    /// program comparer writes (eDiagramResult): same, different, source only (one-sided),
    /// destination only (not in the source), not compared.
    /// </summary>
    public static class DiagramResultStatus
    {
        public const int Normal = (int)Comparers.Diagram.eDiagramResult.NoDiff;
        public const int Modified = (int)Comparers.Diagram.eDiagramResult.Diff;
        public const int OneSided = (int)Comparers.Diagram.eDiagramResult.Src;
        public const int NotExist = (int)Comparers.Diagram.eDiagramResult.Dest;
        public const int Error = (int)Comparers.Diagram.eDiagramResult.Unknown;
    }

    /// <summary>The string IDs of the result list's column headers and status texts.</summary>
    public enum CommonStringID
    {
        CommonStringID_LineNo = GXW3StringID.IDS_COMMON_COMPARISON_LIST_COLUMN_LINE,
        CommonStringID_StepNo = GXW3StringID.IDS_COMMON_COMPARISON_LIST_COLUMN_STEP,
        CommonStringID_Program1 = GXW3StringID.IDS_COMMON_COMPARISON_LIST_COLUMN_SRC,
        CommonStringID_Program2 = GXW3StringID.IDS_COMMON_COMPARISON_LIST_COLUMN_DEST,
        CommonStringID_CompResult = GXW3StringID.IDS_COMMON_COMPARISON_LIST_COLUMN_RESULT,
        CommonStringID_CompareKindNormal = GXW3StringID.IDS_COMMON_COMPARISON_RESULT_COMMON,
        CommonStringID_CompareKindModified = GXW3StringID.IDS_COMMON_COMPARISON_RESULT_DIFF,
        CommonStringID_CompareKindNG = GXW3StringID.IDS_COMMON_COMPARISON_RESULT_ONLY_DEST,
        CommonStringID_CompareKindOneSide = GXW3StringID.IDS_COMMON_COMPARISON_RESULT_ONLY_SRC,
        CommonStringID_CompareKindError = GXW3StringID.IDS_COMMON_COMPARISON_RESULT_UNKNOWN,
    }
}

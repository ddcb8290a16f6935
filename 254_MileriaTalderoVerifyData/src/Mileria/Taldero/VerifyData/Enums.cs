namespace Mileria.Taldero.VerifyData
{
    /// <summary>Result of comparing one element of the source with the destination.</summary>
    public enum DiffTypeKind
    {
        Match = 0,
        UnMatch = 1,
        SourceOnly = 2,
        DestinationOnly = 3,
        Blank = 4,
        Inconsistency = 5,
        SrcInconsistency = 6,
        DstInconsistency = 7,
    }

    /// <summary>Which elements are shown: all, or the differences only.</summary>
    public enum DisplayFilterType
    {
        All,
        UnMatch,
    }

    /// <summary>Result of the diff and parse steps.</summary>
    public enum ReturnCodes
    {
        Success = 0,
        SystemError,
        FileCanNotRead,
        NotHtml5,
        InvalidStructure,
    }

    /// <summary>Which image of the two views.</summary>
    public enum ImageType
    {
        Src,
        Dst,
        SrcImage = Src,
        DstImage = Dst,
    }

    /// <summary>Side of the comparison an element belongs to.</summary>
    public enum CompSideKind
    {
        Normal,
        Source,
        Destination,
        CompSide,
    }

    /// <summary>Viewer mode: plain compare or merge editing.</summary>
    public enum MergeEditMode
    {
        Normal,
        MergeEdit,
    }

    /// <summary>Extent of a merge request.</summary>
    public enum MergeType
    {
        All,
        Full,
        Selection,
    }

    /// <summary>Last merge request sent to the calling program.</summary>
    public enum MergeRequestType
    {
        AllMerge,
        SelectMergeChange,
        SelectMergeInsert,
        SelectMergeDelete,
    }

    /// <summary>Item of a grid row (label or device comment) that differs.</summary>
    public enum DiffSubType
    {
        NAME,
        CLASS,
        DATATYPE,
        CONSTVALUE,
        ASSIGN,
        INIVALUE,
        COMMENT,
        REMARK,
        ATTRIBUTE,
        SYSTEMLABEL_NAME,
        SYSTEMLABEL_RELATION,
        DTV,
        HNE,
        EXACCESS,
        BITADDRESS,
        BITOFFSET,
        WORDADDRESS,
        WORDOFFSET,
        WORDUSEBIT,
        CONSISTENCY,
    }

    /// <summary>
    /// Bits of GridItemDiffManager.BitDiffSub: one per kind of difference found, in the order the
    /// label view's filter list reads them (LabelDrawUserControl.SetDiffSubComboList).
    /// </summary>
    public enum SubTypeFlagID
    {
        FLAGID_NAME = 1,
        FLAGID_DATATYPE = 2,
        FLAGID_CLASS = 4,
        FLAGID_ASSIGN = 8,
        FLAGID_WORDADDRESS = 16,
        FLAGID_WORDOFFSET = 32,
        FLAGID_WORDUSEBIT = 64,
        FLAGID_BITADDRESS = 128,
        FLAGID_BITOFFSET = 256,
        FLAGID_CONSTVALUE = 512,
        FLAGID_INIVALUE = 1024,
        FLAGID_COMMENT = 2048,
        FLAGID_REMARK = 4096,
        FLAGID_SYSTEMLABEL_RELATION = 8192,
        FLAGID_SYSTEMLABEL_NAME = 16384,
        FLAGID_ATTRIBUTE = 32768,
        FLAGID_EXACCESS = 65536,
        FLAGID_DTV = 131072,
        FLAGID_HNE = 262144,
        FLAGID_CONSISTENCY = 524288,
    }

    /// <summary>Columns of the grid views (GridItemDrawUserControl.ColNoTitle .. ColNoResult).</summary>
    public static class GridItemDraw
    {
        public enum Col
        {
            LINENUM,
            NAME,
            DIFFSUB,
            SRC,
            DST,
            DETAIL,
        }
    }

    /// <summary>Grid column of a difference.</summary>
    public enum ColumnID
    {
        STARTID,
        COLUMNID_LABELNAME,
        COLUMNID_CLASS,
        COLUMNID_DATATYPE,
        COLUMNID_DEFAULT_VALUE,
        COLUMNID_INIT_VALUE,
        COLUMNID_MELSEC_DEVICE,
        COLUMNID_MEMO,
        COLUMNID_ATTRIBUTE,
        COLUMNID_SYSTEMLABELNAME,
        COLUMNID_SYSTEMLABEL_RELATION,
        COLUMNID_DTV,
        COLUMNID_HNE,
        COLUMNID_EXACCESS,
    }
}

namespace Mileria.Taldero.VerifyData.GridItem
{
    /// <summary>Side of the comparison a file is loaded for (GridItemDiffManager.PrepareToMatch).</summary>
    public enum DiffSide
    {
        Source,
        Destination,
    }
}

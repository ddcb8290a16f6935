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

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

    /// <summary>
    /// Side of the comparison a ladder element belongs to (0 source, 1 destination). Normal and
    /// CompSide are the same two sides as ElementCreator.CreateBlankLineElement flips them: a
    /// filler row takes the side opposite to the row it mirrors.
    /// </summary>
    public enum CompSideKind
    {
        Source = 0,
        Destination = 1,
        Normal = Source,
        CompSide = Destination,
    }

    /// <summary>Side of the comparison of the PLCopen XML kinds, kept as a number in BaseIF.CompSide (2: not set).</summary>
    public static class VerifyDataGroup
    {
        public enum CompareSide
        {
            Source = 0,
            Destination = 1,
        }
    }

    /// <summary>Difference of a ladder element compared with "no difference".</summary>
    public static class DiffType
    {
        /// <summary>No difference (DrawNoteCell keeps room for the *CHG / *ADD / *DEL symbol otherwise).</summary>
        public const DiffTypeKind None = DiffTypeKind.Match;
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

namespace Mileria.Taldero.VerifyData.PcsXml
{
    /// <summary>
    /// Difference of a network or part of the PLCopen XML kinds (SFC, FBD), kept as a number in
    /// BaseIF.DiffType: 0 no change, 1 changed, 3 blank filler, 4 deleted (source only),
    /// 8 added (destination only), as SfcDiffManager.SetDiffResultNetwork writes them.
    /// </summary>
    public enum DiffTypeKind
    {
        Match = 0,
        UnMatch = 1,
        Blank = 3,
        SourceOnly = 4,
        DestinationOnly = 8,
    }

    /// <summary>The same numbers under the names PcsXmlDataDiffManager compares with.</summary>
    public enum VerifyDiffTypeResults
    {
        Match = DiffTypeKind.Match,
        Delete = DiffTypeKind.SourceOnly,
        Append = DiffTypeKind.DestinationOnly,
    }
}

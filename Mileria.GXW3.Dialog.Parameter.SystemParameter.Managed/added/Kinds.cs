using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    // Kinds the system parameter files name and no part holds. Their values are the ones the
    // files' own constants give the same things (SystemParameterStatic's unit kinds, slot series
    // and code kinds) or the ones the files pass for them (the support-info IDs of
    // SystemParameterForm, the check-out/check-in/revert operation codes of 269's dialogs).

    /// <summary>要素操作 (EntityAccessor.OperateElement)</summary>
    public enum NodeOperation
    {
        Checkout = 0,
        Checkin = 1,
        Revert = 2,
    }

    /// <summary>サポート情報の種別 (IHWInfoProvider.GetSupportInfo)</summary>
    public enum BasicSupportInfoKind : uint
    {
        BSI_ApplicationInfo = 1,
    }

    public enum ApplicationSupportInfoKind : uint
    {
        ASI_SI = 10900,
    }

    /// <summary>PCシリーズ (SystemParameterStatic.PARAM_CODE_R_SERIES / PARAM_CODE_Q_SERIES)</summary>
    public enum PCSeriesKind : uint
    {
        Kind_R = 0,
        Kind_Q = 1,
    }

    /// <summary>ユニット種別 (SystemParameterStatic.PARAM_UNITKIND_*)</summary>
    public enum ST_UNIT_KIND : uint
    {
        kCPU = 0x0009,
        kUnUseModule = 0x000F,
    }

    public enum UNIT_KIND : uint
    {
        UNIT_KIND_CPU = 0x0009,
    }

    public enum NameDefine : uint
    {
        UNSET_DETAIL_KIND_0 = 0x0000,
        PARAM_UNIT_UNUSE = 0x000F,
    }

    /// <summary>ユニットPCシリーズ (SystemParameterStatic.PARAM_SLOT_*_SERIES)</summary>
    public enum ST_PCSERIESTYPE : uint
    {
        enPC_SERIES_Q = 0x0002,
        enGeneral = 0x0007,
    }

    /// <summary>未実装チェックの呼び出し元 (the group the check runs for)</summary>
    public enum SYS_PARAM_ST_POINT_KIND : uint
    {
        en_Item_Grid = 1,
        en_empty_Tab = 3,
    }

    /// <summary>ダイアログのパターン (SystemParameterForm.m_iPattern)</summary>
    public enum PARAM_PATERN_DIALOG
    {
        PATERN_SYSTEM_PARAMETER = 1,
        PATERN_BASE_PARAMETER = 2,
    }

    /// <summary>文字列ID (numbered string table entries)</summary>
    public static class GXW3StringTableData
    {
        public const GXW3StringID IDS_STR_10019 = (GXW3StringID)10019;
        public const GXW3StringID IDS_STR_33749 = (GXW3StringID)33749;
        public const GXW3StringID IDS_STR_33750 = (GXW3StringID)33750;
        public const GXW3StringID IDS_STR_33751 = (GXW3StringID)33751;
        public const GXW3StringID IDS_STR_33780 = (GXW3StringID)33780;
        public const GXW3StringID IDS_STR_33783 = (GXW3StringID)33783;
        public const GXW3StringID IDS_STR_33784 = (GXW3StringID)33784;
        public const GXW3StringID IDS_STR_33816 = (GXW3StringID)33816;
    }
}

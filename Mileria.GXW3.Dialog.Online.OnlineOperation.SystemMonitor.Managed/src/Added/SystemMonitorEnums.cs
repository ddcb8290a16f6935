namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Managed
{
    /// <summary>
    /// What the hardware information's support values (IHWInfoProvider.GetSupportInfo) answer for the
    /// system monitor: the display kind read under (1, 27600) — 1 is the FX5 display that
    /// SystemMonitorControl calls SYSTEM_MONITOR_DISPINFO_DUALMILLIOFF — and the C-BOX type read
    /// under (1, 27631), which SystemMonitorDlg compares with 2 (L/H series) and 3 (M2G series); and
    /// the unit information list's slot limits read under (1, UnitConnectionInfoColumn).
    /// </summary>
    internal enum TypeSupportInfo
    {
        WITH_FXV = 1,
        WITH_LH = 2,
        WITH_M2G = 3,
        UNITINFOLIST_MAXSLOT_9 = 4,
        UNINFOLIST_MAXSLOT_4 = 5,
    }

    /// <summary>The document id (grade) of a support value.</summary>
    internal enum GXW3EntitySupportGrade : uint
    {
        MPN = 1,
    }

    /// <summary>The function id of a support value (the hardware information's SI_EXSPEC_DIAGNOSE_SYSMON block).</summary>
    internal enum GXW3EntitySupportInformation : uint
    {
        UnitConnectionInfoColumn = 27630,
        MpnInterface = 27631,
    }

    /// <summary>
    /// Unit kinds and series as the unit information list reads them from a slot record: the kinds
    /// (wUnitTypeAct) take 162's UNIT_TYPE numbering, the series (wUnitSeries) are the series codes.
    /// </summary>
    internal enum TP_UNIT_TYPE : ushort
    {
        TP_UNIT_MAIN_UNIT = 7,
        EXP_EXTENSION = 10,
        TP_UNIT_NOT_UNIT = 18,
        EXP_EXTENSION_ERR = 0x100,

        TP_UNIT_A = 1,
        TP_UNIT_Q = 2,
        TP_UNIT_L = 3,
        TP_UNIT_QE = 4,
        TP_UNIT_QSeries = 5,
        TP_UNIT_Q_ENABLE = 6,
        TP_UNIT_F = 8,
        TP_UNIT_SIZE_64DOT_LCD_ADP = 9,
        TP_UNIT_SIZE_SLIM_MBASE_ADP = 11,
    }

    /// <summary>A base's end cover (lEndCoverInfo) and branch unit (lBranchInfo) information.</summary>
    internal enum TP_EXP_INFO
    {
        NORMAL_EXP = 0,
        NO_BRANCH_UNIT = 1,
    }

    /// <summary>The CPU's operating state (GetRunningStatus) in the CPU status grid.</summary>
    internal enum SystemActionStatus
    {
        Stop = 0,
        Run = 1,
    }

    /// <summary>The connection mode the CPU answers to NeoWhoAreYou (usCpuFsReplyParam).</summary>
    internal enum StatusSupervise : ushort
    {
        Online_Local_Duplex = 1,
        Online_Remote_Duplex = 2,
    }

    /// <summary>A power supply unit's error state (STPOWERINFO.wUnitErr).</summary>
    internal enum STPOWERUNITERR : ushort
    {
        NO_ERR = 0,
        ERR = 1,
        NONE_MOUNT = 2,
    }

    /// <summary>The index of a base in the CS/AB status arrays.</summary>
    internal enum BaseNo
    {
        BaseNo_Main = 0,
        BaseNo_Expansion1 = 1,
    }

    /// <summary>The category a log line of the system monitor is written under.</summary>
    public enum GXW3LogCategory
    {
        GXW3LogCategoryDispatch,
        GXW3LogCategoryMidIn,
        GXW3LogCategoryMidOut,
        GXW3LogCategoryError,
    }
}

namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// SystemLabelRegistStatus
    /// </summary>
    public enum SystemLabelRegistStatus
    {
#pragma warning disable 1591
        /// <summary>
        /// The two members after UNKNOWN take 0x10000001 and 0x10000002; the rest are separate bits
        /// above 0x10000000.
        /// </summary>
        UNKNOWN = 0x10000000,
        PREREGIST_BOTTOMUP,
        PREREGIST_TOPDOWN,
        PREREGIST_REFERENCE = 0x10000004,
        REGISTED = 0x10000008,
        PRERELEASE = 0x10000010,
        RELEASE = 0x10000020,
        MOD = 0x10000040,
        MOD_STRUCT_COMMENT = 0x10000080,
        // The other version's states (the system label controller, 140), appended: a row not
        // registered is 0; the others take the next bits.
        None = 0,
        Subscribe = 0x10000100,
        ReadOnly = 0x10000200,
        VirtualOnly = 0x10000400,
        Update = 0x10000800,
        Unsubscibe = 0x10001000,
        Unlieked = 0x10002000,
        Unlinked = 0x10004000,
#pragma warning restore 1591
    }


    /// <summary>
    /// SystemLabelRelationType
    /// </summary>
    public enum SystemLabelRelationType
    {
#pragma warning disable 1591
        /// <summary>
        /// Members after the first take 0x20000001 and 0x20000002 implicitly.
        /// </summary>
        SystemLabelRelationType_Unknown = 0x20000000,
        SystemLabelRelationType_Public,
        SystemLabelRelationType_Reference,
        // The other version's relations (the system label controller, 140), appended: a row
        // assigned directly, one assigned through a subscription (Subscribe or ReadOnly), and one
        // that keeps no relation (VirtualOnly).
        DirectAssing = 0x20000003,
        Assing = 0x20000004,
        NotRelatedRemain = 0x20000005,
#pragma warning restore 1591
    }
}

namespace Mileria.GXW3.Resident.Managed.LadderEditor
{
    /// <summary>
    /// The label kinds a label event names (its "LabelType" value, read by
    /// CLabelProxy.GetEventLabelType), as OnReplaceEvent dispatches them: a program's local
    /// labels, the global labels, a structure's members, and the local labels of an FB or a
    /// function. The numbers are those of CLabelProxy.EventLabelType (LocalLabel, GlobalLabel,
    /// StructLabelField, LibraryRef, LibraryTag), which the signal handler sorts the same events by.
    /// </summary>
    internal enum LabelEventType : uint
    {
        TYPE_UPDATE_LOCAL_LABEL = 1,
        TYPE_UPDATE_LABEL = 2,
        TYPE_CONVERTBLOCK = 3,
        TYPE_UPDATE_FB = 4,
        TYPE_UPDATE_FUN = 5,
    }

    /// <summary>
    /// The kinds of program files in a controller read list (PcReadWriteItemData.Kind, the read
    /// dialog's tree item kinds): program, FB and function files, and the same three of the
    /// safety program area, which a read takes in as well.
    /// </summary>
    internal static class PROGRAM_FIILE_KIND
    {
        public const int PROGRAM_FIILE_KIND_GENERAL = 5;
        public const int PROGRAM_FIILE_KIND_FB = 16;
        public const int PROGRAM_FIILE_KIND_FUN = 36;
        public const int PROGRAM_FIILE_KIND_GENERAL_ALL = 48;
        public const int PROGRAM_FIILE_KIND_FB_ALL = 49;
        public const int PROGRAM_FIILE_KIND_FUN_ALL = 50;
    }
}

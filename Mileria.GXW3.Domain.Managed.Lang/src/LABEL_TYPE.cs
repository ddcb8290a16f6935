namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// LABEL_TYPE
    /// </summary>
    public enum LABEL_TYPE
    {
#pragma warning disable 1591
        /// <summary>
        /// Values are consecutive from 0x1401; LABELTYPE_UNKNOWN follows the last known type.
        /// </summary>
        LOCAL = 0x1401,
        GLOBAL = 0x1402,
        STRUCT = 0x1403,
        TASK = 0x1404,
        FUNCTION = 0x1405,
        FB = 0x1406,
        LABELTYPE_UNKNOWN = 0x1407,
#pragma warning restore 1591
        // Names another version of the label storage (220) uses, appended so that no earlier value moves: new members, numbered on from the last one above.
        LABEL_NONE,
        LABEL_BIT,
        LABEL_STRING,
        LABEL_STRING_ARRAY,
        LABEL_STRING_POINTER,
        // The label kinds the resident ladder editor (212) sorts a POU's related labels by, appended.
        GLOBAL_EVENT_LABEL,
        GLOBAL_CONDUCTOR_LABEL,
        GLOBAL_STRUCTURE_MEMBER,
        STRUCTURE_DATA,
        POSITIONING_TABLE,
        DLL_INSTANCE_NUMBER,
    }
}

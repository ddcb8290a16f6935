/*
 * Holds the numeric IDs of the messages every protocol shares; each ID is the key of one entry in
 * the shared table of SOLNORIAMessageViewer, and a protocol's own ID class derives from this one.
 */
namespace Mileria.SOLNORIA.Common
{
    /// <summary>
    /// IDs of the messages shared by every protocol (texts MSTSTRING_* of this assembly); the digits
    /// of each name are its value (hex). A protocol derives its own IDs from this class.
    /// </summary>
    public class SOLNORIAMessageID
    {
        /// <summary>
        /// Being protected, the constructor stops instances from being created but still lets a
        /// protocol's ID class derive from this one and reach these fields through its own name.
        /// </summary>
        protected SOLNORIAMessageID()
        {
        }

        /// <summary>
        /// These are static readonly rather than const, so they cannot be used as case labels in a
        /// switch. Each ID needs an entry in the viewer's shared table, or the static Show returns
        /// DialogResult.None for it.
        /// </summary>
        public static readonly uint MSGID_00010001 = 0x00010001;
        public static readonly uint MSGID_00010002 = 0x00010002;
        public static readonly uint MSGID_00010003 = 0x00010003;
        public static readonly uint MSGID_00010004 = 0x00010004;
        public static readonly uint MSGID_00010005 = 0x00010005;
        public static readonly uint MSGID_00010006 = 0x00010006;
        public static readonly uint MSGID_00010007 = 0x00010007;
        public static readonly uint MSGID_00010008 = 0x00010008;
        public static readonly uint MSGID_00010009 = 0x00010009;
        public static readonly uint MSGID_00010010 = 0x00010010;
        public static readonly uint MSGID_00020001 = 0x00020001;
        public static readonly uint MSGID_00020003 = 0x00020003;
        public static readonly uint MSGID_00020004 = 0x00020004;
        public static readonly uint MSGID_00020005 = 0x00020005;
        public static readonly uint MSGID_00020006 = 0x00020006;
        public static readonly uint MSGID_00030004 = 0x00030004;
        public static readonly uint MSGID_00030005 = 0x00030005;
        public static readonly uint MSGID_00030006 = 0x00030006;
        public static readonly uint MSGID_00080001 = 0x00080001;
        public static readonly uint MSGID_00080002 = 0x00080002;
        public static readonly uint MSGID_00080003 = 0x00080003;
        public static readonly uint MSGID_00080004 = 0x00080004;
        public static readonly uint MSGID_00110001 = 0x00110001;
        public static readonly uint MSGID_00140001 = 0x00140001;
        public static readonly uint MSGID_00140002 = 0x00140002;
        public static readonly uint MSGID_00140003 = 0x00140003;
        public static readonly uint MSGID_00140004 = 0x00140004;
        public static readonly uint MSGID_00140005 = 0x00140005;
    }
}

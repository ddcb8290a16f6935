/*
 * Fixes the byte layout of the parameter extension file as marshalled structs. Every struct uses
 * Pack = 1, so fields sit back to back and each summary's word count is the exact sum of its
 * fields. Block 1 nests four CameraStruct records, a GOTStruct and a TimerSyncStruct. Block 2
 * nests four CameraEventStruct records. The ushort enums name the codes written into the fields,
 * and several of them take their values from ParamDefine constants.
 */
namespace Camera.CameraConfigurationSetting.Model.Logic
{
    using System.Runtime.InteropServices;

    // Layout of the unit's parameter extension file (little-endian words). UnitParamModel writes
    // and reads the fields in the marshalled offset order below: a block starts with a
    // CommonParamStruct (8 bytes, Offset in words including this header), the header block holds
    // the UnitIDStruct, block 1 the ParamExStruct (704 words), block 2 the ParamEx2Struct
    // (136 words), and 0xFFFFFFFF ends the file.

    internal enum BlockNumber : ushort { Block0 = ParamDefine.UnitIDParamBlockNo, Block1 = ParamDefine.ParamExBlockNo, Block2 = ParamDefine.ParamEx2BlockNo }
    /// <summary>
    /// Header and S2Compatible use separate bits, 0x0100 and 0x0200, so both can be held in one
    /// word.
    /// </summary>
    internal enum Attribute : ushort { Header = 0x0100, S2Compatible = 0x0200 }
    internal enum PCSeries : ushort { Q06 = ParamDefine.PcSeries }
    internal enum UnitIDCode : ushort { Source = 0x0000 }
    internal enum Enable : ushort { Disable = 0, Enable = 1 }
    internal enum Codec : ushort { Mpeg4Asp = ParamDefine.Codec }
    internal enum RotationAngle : ushort { NotUse = ParamDefine.RotationAngle }
    internal enum DeliveryMethod : ushort { Multicast = ParamDefine.DeliveryMethod }
    internal enum Resolution : ushort { Resolution1080 = ParamDefine.Resolution }
    internal enum Quality : ushort { Std = ParamDefine.Quality }
    internal enum PTZMode : ushort { NotUse = ParamDefine.PTZMode }
    internal enum TimerSynchronizationMethod : ushort { NotUsed = ParamDefine.TimerSyncMethod }
    /// <summary>
    /// This enum is int-based, unlike the enums above, and it counts from 1, so Camera4 is 4.
    /// </summary>
    internal enum CameraChannelNo { Camera1 = 1, Camera2, Camera3, Camera4 }

    public partial class UnitParamModel
    {
        /// <summary>
        /// These are nested, so they are named UnitParamModel.Type and UnitParamModel.Model.
        /// </summary>
        internal enum Type : ushort { U4263 = ParamDefine.Type }
        internal enum Model : ushort { Series300Ds1F202 = ParamDefine.Model }
    }

    /// <summary>
    /// Offset is a uint and so spans two words; BlockNo and Attribute take one word each.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct CommonParamStruct
    {
        public uint Offset;
        public ushort BlockNo;
        public ushort Attribute;
    }

    /// <summary>
    /// The struct is four words with no gaps; any further ID codes have the one-word UnitIDExStruct
    /// shape.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct UnitIDStruct
    {
        public ushort ExIDCodeCount;
        public ushort PcSeries;
        public ushort UnitIDCode;
        public ushort ExIDCode1;
    }

    /// <summary>An extra unit ID code of the header block (read and skipped).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct UnitIDExStruct
    {
        public ushort ExIDCode;
    }

    /// <summary>
    /// The octets are stored lowest first. Octets 10, 20, 30 and 40 (1st to 4th) lie as bytes 40,
    /// 30, 20 and 10, and read as one little-endian uint they give 0x0A141E28, with the first octet
    /// in the high byte.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct IPAddressStruct
    {
        public byte IPAddress4thOctec;
        public byte IPAddress3rdOctec;
        public byte IPAddress2ndOctec;
        public byte IPAddress1stOctec;
    }

    /// <summary>Length word and 128 UTF-8 bytes.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    internal struct PassStruct
    {
        public ushort Length;
        /// <summary>
        /// Ansi ByValTStr takes one byte per character, so the text is 128 bytes and the struct is
        /// 65 words.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string UTF8Str;
    }

    /// <summary>Length word and 32 UTF-16LE characters.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    internal struct UserIDStruct
    {
        public ushort Length;
        /// <summary>
        /// Unicode takes two bytes per character, so the text is 64 bytes and the struct is 33
        /// words in all.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string UTF16LEStr;
    }

    /// <summary>Length word and 128 UTF-8 bytes.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    internal struct GOTPassStruct
    {
        public ushort Length;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string UTF8Str;
    }

    /// <summary>Length word and 16 UTF-16LE characters.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    internal struct GOTUserIDStruct
    {
        public ushort Length;
        /// <summary>
        /// 16 two-byte characters take 32 bytes, so the struct is 17 words in all.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string UTF16LEStr;
    }

    /// <summary>32 UTF-16LE characters.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    internal struct CameraCommentStruct
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string UTF16LEStr;
    }

    /// <summary>32 UTF-16LE characters.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    internal struct EventCommentStruct
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string UTF16LEStr;
    }

    /// <summary>One network camera (152 words).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct CameraStruct
    {
        /// <summary>
        /// Word offsets are IPAddress 3, UserID 6, Pass 39, Codec 104, Comment 113 and reserves 145
        /// to 151. Resizing any field shifts every later field and every following camera.
        /// </summary>
        public ushort Enable;
        public ushort Type;
        public ushort Model;
        public IPAddressStruct IPAddress;
        public ushort TCPPortNo;
        public UserIDStruct UserID;
        public PassStruct Pass;
        public ushort Codec;
        public ushort RotationAngle;
        public ushort DeliveryMethod;
        public ushort MaxBitRate;
        public ushort FrameRate;
        public ushort Resolution;
        public ushort Quality;
        public ushort MaxBitRateEnable;
        public ushort PTZMode;
        public CameraCommentStruct Comment;
        /// <summary>
        /// The reserve words complete the 152 words, which keeps Camera2 exactly 152 words after
        /// Camera1.
        /// </summary>
        public ushort Reserve1;
        public ushort Reserve2;
        public ushort Reserve3;
        public ushort Reserve4;
        public ushort Reserve5;
        public ushort Reserve6;
        public ushort Reserve7;
    }

    /// <summary>The GOT (operator terminal) the unit shows video on (86 words).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct GOTStruct
    {
        /// <summary>
        /// Word offsets are IPAddress 1, Paddhing 3, Pass 4 and UserID 69.
        /// </summary>
        public ushort GOTEnable;
        public IPAddressStruct IPAddress;
        public ushort Paddhing;
        public GOTPassStruct Pass;
        public GOTUserIDStruct UserID;
    }

    /// <summary>Timer synchronisation (10 words).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct TimerSyncStruct
    {
        /// <summary>
        /// Two used words and eight reserve words make up the 10.
        /// </summary>
        public ushort TimerSyncMethod;
        public ushort Padding;
        public ushort Reserve1;
        public ushort Reserve2;
        public ushort Reserve3;
        public ushort Reserve4;
        public ushort Reserve5;
        public ushort Reserve6;
        public ushort Reserve7;
        public ushort Reserve8;
    }

    /// <summary>Parameter extension block 1 (704 words).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ParamExStruct
    {
        /// <summary>
        /// Word offsets in the block are Camera1 0, Camera2 152, Camera3 304, Camera4 456, GOT 608
        /// and TimerSync 694, and the block ends at 704.
        /// </summary>
        public CameraStruct Camera1;
        public CameraStruct Camera2;
        public CameraStruct Camera3;
        public CameraStruct Camera4;
        public GOTStruct GOT;
        public TimerSyncStruct TimerSync;
    }

    /// <summary>One camera's event setting (34 words).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct CameraEventStruct
    {
        public ushort Reserve1;
        public ushort EventNotification;
        public EventCommentStruct EventComment;
    }

    /// <summary>Parameter extension block 2 (136 words).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ParamEx2Struct
    {
        /// <summary>
        /// CameraEvent n starts at (n - 1) x 34 words, so CameraEvent3 starts at 68.
        /// </summary>
        public CameraEventStruct CameraEvent1;
        public CameraEventStruct CameraEvent2;
        public CameraEventStruct CameraEvent3;
        public CameraEventStruct CameraEvent4;
    }

    /// <summary>
    /// This struct has no StructLayout attribute. It only pairs the two blocks in memory; in the
    /// file, each block follows its own CommonParamStruct header.
    /// </summary>
    internal struct UnitParamExStruct
    {
        public ParamExStruct ParamEx1;
        public ParamEx2Struct ParamEx2;
    }
}

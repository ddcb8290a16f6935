using System.Collections.Generic;
using System.Runtime.InteropServices;

using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Symbols;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework; 


namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
//--- IBody
    /// <summary>
    /// Specifies the display magnification of the source file.
    /// </summary>
    public enum FONTSIZE
    {
        /// <summary>
        /// Mimimum font.
        /// </summary>
        FONT_MIN = 1,
        /// <summary>
        /// Maximumn font.
        /// </summary>
        FONT_MAX = 40,
        /// <summary>
        /// Default font.
        /// </summary>
        FONT_DEFUALT = 10,
    }

	/// <summary>
	/// Specifies the display mode of a device comment.
	/// </summary>
	public enum DEV_COMMENT_DISP_TYPE
	{
		/// <summary>
		/// Device comment 1 line min.
		/// </summary>
		DEV_COMMENT_MIN = 0,
		/// <summary>
		/// Device comment 1 line.
		/// </summary>
		DEV_COMMENT_01 = 1,
		/// <summary>
		/// Device comment 2 line.
		/// </summary>
		DEV_COMMENT_02 = 2,
		/// <summary>
		/// Device comment 3 line.
		/// </summary>
		DEV_COMMENT_03 = 3,
		/// <summary>
		/// Device comment 4 line.
		/// </summary>
		DEV_COMMENT_04 = 4,
        /// <summary>
        /// Device comment 5 line.
        /// </summary>
        DEV_COMMENT_05 = 5,
        /// <summary>
        /// Device comment 6 line.
        /// </summary>
        DEV_COMMENT_06 = 6,
        /// <summary>
        /// Device comment 7 line.
        /// </summary>
        DEV_COMMENT_07 = 7,
        /// <summary>
        /// Device comment 8 line.
        /// </summary>
        DEV_COMMENT_08 = 8,
        /// <summary>
        /// Device comment 9 line.
        /// </summary>
        DEV_COMMENT_09 = 9,
        /// <summary>
        /// Device comment 10 line.
        /// </summary>
        DEV_COMMENT_10 = 10,
        /// <summary>
        /// Device comment 11 line.
        /// </summary>
        DEV_COMMENT_11 = 11,
        /// <summary>
        /// Device comment 12 line.
        /// </summary>
        DEV_COMMENT_12 = 12,
        /// <summary>
        /// Device comment 13 line.
        /// </summary>
        DEV_COMMENT_13 = 13,
        /// <summary>
        /// Device comment 14 line.
        /// </summary>
        DEV_COMMENT_14 = 14,
        /// <summary>
        /// Device comment 15 line.
        /// </summary>
        DEV_COMMENT_15 = 15,
        /// <summary>
        /// Device comment 16 line.
        /// </summary>
        DEV_COMMENT_16 = 16,
		/// <summary>
		/// Device comment 16 line max.
		/// </summary>
		DEV_COMMENT_MAX = 17,
	}

	/// <summary>
	/// Specifies the display mode of a device label.
	/// </summary>
	public enum DEV_LBL_DISP_TYPE
	{
		/// <summary>
		/// Min value.
		/// </summary>
		DEV_LBL_DISP_MIN = 0,
		/// <summary>
		/// Display the character in one cell.
		/// </summary>
		ONE_CELL = 1,
		/// <summary>
		/// Display the character across cells.
		/// </summary>
		MERGED_CELL = 2,
		/// <summary>
		/// Wrap a device label.
		/// </summary>
		CARRIAGE_RETURN = 3,
		/// <summary>
		/// Max value.
		/// </summary>
		DEV_LBL_DISP_MAX = 4,
		// What a body's label display shows, as the ladder editor (089) sets and tests it; numbered on
		// from the last one above.
		LABEL = 5,
		COMMENT = 6,
		ALL = 7,
		DISP_BOTH = 8,
		DEVNAME_COMMENT = 9,
		DEV_LBL_DISP_TYPE_IO = 10,
	}

	/// <summary>
	/// Defines the type of data.
	/// </summary>
	public enum BlockType
	{
		/// <summary>
		/// Input -> Block -> Output, or just wire link from in-connector to out-connector.
		/// </summary>
		CIRCUIT = 0,
		/// <summary>
		/// Standard statement blocks.
		/// </summary>
		STATEMENT = 1,
		/// <summary>
		/// Specialized statement blocks.
		/// </summary>
		SEC_STATEMENT = 2,
		/// <summary>
		/// nop block.
		/// </summary>
		NOP = 3,
		/// <summary>
		/// FB block.
		/// </summary>
		FB = 4,
		/// <summary>
		/// END block.
		/// </summary>
		END = 5,
		/// <summary>
		/// FUN block.
		/// </summary>
		FUN = 6,
		/// <summary>
		/// NONE = 255 lies outside the 0 to 6 range of real block types, so it never collides with
		/// one. It has no bit in BlockSelectionType.
		/// </summary>
		NONE = 255,
		// Named by the ladder converter front end (123), appended at the end.
		Program,
		AlwaysCheck,
		// Named by the ladder storage (203) for the type no block has, appended at the end.
		AllBlock,
	}

    /// <summary>
    /// Select the block type.
    /// (Used in a command to search the block.
    /// Specify the combination of the block type with a bit value.)
    /// </summary>
	public enum BlockSelectionType
    {
        /// <summary>
        /// Each bit is 1 shifted left by the matching BlockType value, e.g. CIRCUIT (0) is 0x0001
        /// and FUN (6) is 0x0040. Combine them with bitwise OR, e.g. STATEMENT | FB = 0x0012. The
        /// enum has no [Flags] attribute, so ToString on a combination prints a plain number such
        /// as 18.
        /// </summary>
        CIRCUIT = 0x0001,
        STATEMENT = 0x0002,
        SEC_STATEMENT = 0x0004,
        NOP = 0x0008,
        FB = 0x0010,
        END = 0x0020,
        FUN = 0x0040,
        /// <summary>
        /// ALL is the OR of all seven bits, 0x0001 through 0x0040. A new block type needs its bit
        /// added here as well, or ALL will not select it.
        /// </summary>
        ALL = 0x007F,
        // Named by the ladder storage (203) as the value before a block type is chosen, appended.
        kBlockTypeNone,
    }


    /// <summary>
    /// Records the column ID of CParamList.
    /// </summary>
	public enum COLUMNID_LIST
	{
		/// <summary>
		/// INT_PARAM_TYPE
		/// </summary>
		COLUMNID_CLASS = 1,
		/// <summary>
		/// INT_PARAM_NAME
		/// </summary>
		COLUMNID_LABELNAME,
		/// <summary>
		/// INT_PARAM_DATATYPE
		/// </summary>
		COLUMNID_DATATYPE,
		/// <summary>
		/// INT_PARAM_DATATYPE
		/// </summary>
		COLUMNID_DATATYPE_BUTTON,
		/// <summary>
		/// INT_PARAM_DEFAULT
		/// </summary>
		COLUMNID_DEFAULT_VALUE,
		/// <summary>
		/// INT_PARAM_INIT
		/// </summary>
		COLUMNID_INIT_VALUE,
		/// <summary>
		/// INT_PARAM_DEVICE
		/// </summary>
		COLUMNID_MELSEC_DEVICE,
		/// <summary>
		/// INT_PARAM_ADDRESS
		/// </summary>
		COLUMNID_IEC_ADDRESS,

		/// <summary>
		/// INT_PARAM_CMT
		/// </summary>
		COLUMNID_COMMENT1,
		/// <summary>
		/// INT_PARAM_CMT
		/// </summary>
		COLUMNID_COMMENT2,
		/// <summary>
		/// INT_PARAM_CMT
		/// </summary>
		COLUMNID_COMMENT3,
		/// <summary>
		/// INT_PARAM_CMT
		/// </summary>
		COLUMNID_COMMENT4,
		/// <summary>
		/// INT_PARAM_CMT
		/// </summary>
		COLUMNID_COMMENT5,
		/// <summary>
		/// INT_PARAM_CMT
		/// </summary>
		COLUMNID_COMMENT6,
		/// <summary>
		/// INT_PARAM_CMT
		/// </summary>
		COLUMNID_COMMENT7,
		/// <summary>
		/// INT_PARAM_CMT
		/// </summary>
		COLUMNID_COMMENT8,
		/// <summary>
		/// INT_PARAM_CMT
		/// </summary>
		COLUMNID_COMMENT9,
		/// <summary>
		/// INT_PARAM_CMT
		/// </summary>
		COLUMNID_COMMENT10,
		/// <summary>
		/// INT_PARAM_CMT
		/// </summary>
		COLUMNID_COMMENT11,
		/// <summary>
		/// INT_PARAM_CMT
		/// </summary>
		COLUMNID_COMMENT12,
		/// <summary>
		/// INT_PARAM_CMT
		/// </summary>
		COLUMNID_COMMENT13,
		/// <summary>
		/// INT_PARAM_CMT
		/// </summary>
		COLUMNID_COMMENT14,
		/// <summary>
		/// INT_PARAM_CMT
		/// </summary>
		COLUMNID_COMMENT15,
		/// <summary>
		/// INT_PARAM_CMT
		/// </summary>
		COLUMNID_COMMENT16,

		/// <summary>
		/// INT_PARAM_MEMO
		/// </summary>
		COLUMNID_MEMO,

		/// <summary>
		/// INT_SYSTEMLABEL_RELATION
		/// </summary>
		COLUMNID_SYSTEMLABEL_RELATION,

		/// <summary>
		/// INT_SYSTEMLABELNAME
		/// </summary>
		COLUMNID_SYSTEMLABELNAME,

		/// <summary>
		/// This member has no explicit value, so it takes the next count: COLUMNID_ATTRIBUTE = 28
		/// and COLUMNID_EXACCESS = 29. Inserting or removing any member above shifts every later
		/// ID.
		/// </summary>
		COLUMNID_ATTRIBUTE,
		COLUMNID_EXACCESS,

		/// <summary>
		/// These continue the count: COLUMNID_REGISTSTATUS = 30 and COLUMNID_SYSTEMLABEL_LISTID =
		/// 31.
		/// </summary>
		COLUMNID_REGISTSTATUS,
		COLUMNID_SYSTEMLABEL_LISTID,

		/// <summary>
		/// INT_SYSTEMLABEL_ID
		/// </summary>
		COLUMNID_SYSTEMLABEL_ID,
		/// <summary>
		/// INT_SYSTEMSTRUCT_ID
		/// </summary>
		COLUMNID_SYSTEMSTRUCT_ID,
		/// <summary>
		/// INT_SYSTEMLABEL_CPUID
		/// </summary>
		COLUMNID_SYSTEMLABEL_CPUID,
		/// <summary>
		/// INT_SYSTEMLABEL_PROJECTID
		/// </summary>
		COLUMNID_SYSTEMLABEL_PROJECTID,

		/// <summary>
		/// These take the counted values 36 and 37, the last ones before the pinned UNKNOWN value.
		/// </summary>
		COLUMNID_DTV,
		COLUMNID_HNE,

		/// <summary>
		/// UNKNOWN is pinned at 99 so it stays clear of the counted IDs, which currently end at 37.
		/// Adding 62 more counted members before it would make one of them equal 99.
		/// </summary>
		COLUMNID_UNKNOWN = 99,
		// The column names another version of the label storage (220) uses, appended so that no earlier value moves, numbered on from the last one above.
		ADR,
		CONSTANT,
		T_TYPE_VALUE,
		T_FB_INSTANCENAME,
		BOOL_COMMENT,
		WORD_COMMENT,
		DWORD_COMMENT,
		LWORD_COMMENT,
		SINT_COMMENT,
		INT_COMMENT,
		DINT_COMMENT,
		LINT_COMMENT,
		USINT_COMMENT,
		UINT_COMMENT,
		ULINT_COMMENT,
		UDINT_COMMENT,
		REAL_COMMENT,
		LREAL_COMMENT,
		TIME_COMMENT,
		STRING_COMMENT,
		// The system label controller's (140) columns of a row registered to the system label
		// database, appended: its object number and code, bit position, array data and network
		// number, and how its registration object is given (Preregistration).
		SYSTEMLABEL_OBJECT_NO,
		SYSTEMLABEL_OBJECT_CODE,
		SYSTEMLABEL_BIT_POS,
		SYSTEMLABEL_ARRAY_DATA,
		SYSTEMLABEL_NET_NO,
		REGISTRATION_OBJ,
		// The auto-complete label reference's (147) alias-name column, appended.
		COLUMNID_NEW_NAME,
		// The string length column the ladder editor (089) reads of a label row, appended.
		COLUMN_STRING_LENGTH,
		// The columns the resident ladder editor (212) checks before updating a grid model, appended.
		COLUMNID_COIL,
		COLUMNID_CONTACT,
		COLUMNID_CONTACT_U,
		COLUMNID_HORZ_LINE,
		COLUMNID_INSTANCE,
		COLUMNID_SYM,
		COLUMNID_L,
	}

	/// <summary>
    /// ColumnData key for FBD I/O pin monitor event.
	/// </summary>
	public enum CustomDataKey
	{
		/// <summary>
        /// Unique key for FBD I/O monitor.
		/// </summary>
        MonitorData = 0,
		/// <summary>
        /// Max value of enumeration.
		/// </summary>
        _Max,
	}

	/// <summary>
    /// Handler for the storage updating event of a diagram.
	/// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="args">Arguments.</param>
    /// <returns>true = do not update, false = update</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public delegate bool DiagramStorageUpdatingEventHandler(object sender, Dictionary<string, string> args);
	/// <summary>
    /// Handler for the storage updated event of a diagram.
	/// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="args">Arguments.</param>
    public delegate void DiagramStorageEventHandler(object sender, Dictionary<string, string> args);

    /// <summary>
    /// ST, LD, FBD
    /// </summary>
    public interface IBody : ICompilableData, IStorageHolder
    {
        /// <summary>
        /// Device comment display type.
        /// </summary>
        DEV_COMMENT_DISP_TYPE DevCommentDispType { get; set; } 
        /// <summary>
        /// Character size.
        /// </summary>
        ushort FontSize { get; set; }
        /// <summary>
        /// Display scale.
        /// </summary>
        ushort DispScale { get; set; }
        /// <summary>
        /// ElementId of the caller source code.
        /// </summary>
        ulong CallerElementId { get; set; }

		/// <summary>
        /// Name of milDB file.
		/// </summary>
		string MilDBFileName { get; }

		#region Create next
		/// <summary>
		/// Both accessors marshal the bool as one byte, so native code sees the same U1 layout on
		/// read and write.
		/// </summary>
		bool PrepareForRunWrite
		{
			[return: MarshalAs(UnmanagedType.U1)]get;
			[param: MarshalAs(UnmanagedType.U1)]set;
		}
		#endregion

		/// <summary>
		/// Retrieve an IMilStorage interface of this program
		/// </summary>
		/// <returns>IMilStorage interface of this program</returns>
        IMilStorage GetMilStorage();

        /// <summary>
        /// Returns the milDBFile full path.
        /// </summary>
		string GetMilDBFullPath();

        /// <summary>
        /// Return the syntaxCheckResult's DB full path.
        /// </summary>
		string GetSyntaxCheckDBFullPath();

        /// <summary>
        /// The CRC is held as a uint, enough for a full 32-bit value.
        /// </summary>
        void SetProgramDbCrc(uint crc);

        uint GetProgramDbCrc();
		void UpdateProgramDbCrc();

        /// <summary>
        /// The result is marshalled as a one-byte bool.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
		bool CheckProgramDbCrc();
    }
}

/*
 * Gives fixed integers named, typed GXW3StringID values, grouped by name prefix and number range
 * into title, table, access-right, size, filter, item, error, server and writing sets. The class
 * holds no state and has no methods, so callers only read these constants.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace
{
	/// <summary>
	/// The class is internal and has only const members, so each use is fixed at compile time
	/// inside this assembly, and changing a number takes effect only after a rebuild.
	/// </summary>
	internal class StringID
	{
		/// <summary>
		/// A const of this type implies GXW3StringID is an enum, and C# needs the explicit cast
		/// because it only converts an int constant of zero to an enum implicitly.
		/// </summary>
		public const GXW3StringID IDS_ADDRESSSPACE_EDITOR_TITLE = (GXW3StringID)9500;

		public const GXW3StringID IDS_ADDRESSSPACE_TABLE_ITEM = (GXW3StringID)9501;
		public const GXW3StringID IDS_ADDRESSSPACE_TABLE_ACCESSRIGHT = (GXW3StringID)9502;
		public const GXW3StringID IDS_ADDRESSSPACE_TABLE_MAXAGE = (GXW3StringID)9503;

		/// <summary>
		/// The compiler would accept two names with the same number, so keep each new value unique
		/// by hand.
		/// </summary>
		public const GXW3StringID IDS_ADDRESSSPACE_ACCESSRIGHT_READ = (GXW3StringID)9505;
		public const GXW3StringID IDS_ADDRESSSPACE_ACCESSRIGHT_READWRITE = (GXW3StringID)9506;

		public const GXW3StringID IDS_ADDRESSSPACE_ADDRESSSPACE_SIZE = (GXW3StringID)9510;
		public const GXW3StringID IDS_ADDRESSSPACE_VARCACHE_SIZE = (GXW3StringID)9511;
		public const GXW3StringID IDS_ADDRESSSPACE_FILESIZE_ERROR = (GXW3StringID)9512;
		public const GXW3StringID IDS_ADDRESSSPACE_UPDATE_TOOLTIP = (GXW3StringID)9513;
		public const GXW3StringID IDS_ADDRESSSPACE_UPDATE = (GXW3StringID)9514;
		public const GXW3StringID IDS_ADDRESSSPACE_EXPOSE_MEMBERS = (GXW3StringID)9515;

		public const GXW3StringID IDS_ADDRESSSPACE_FILTER_GROUP = (GXW3StringID)9520;
		public const GXW3StringID IDS_ADDRESSSPACE_FILTER_CHECKED_ALL = (GXW3StringID)9521;
		public const GXW3StringID IDS_ADDRESSSPACE_FILTER_CHECKED_CHECKED = (GXW3StringID)9522;
		public const GXW3StringID IDS_ADDRESSSPACE_FILTER_CHECKED_UNCHECKED = (GXW3StringID)9523;

		public const GXW3StringID IDS_ADDRESSSPACE_ITEM_PROGRAM = (GXW3StringID)9530;
		public const GXW3StringID IDS_ADDRESSSPACE_ITEM_GLOBALLABEL = (GXW3StringID)9531;

		// 9540-9549
		public const GXW3StringID IDS_ADDRESSSPACE_ERROR_PROJECT_UNCONVERTED = (GXW3StringID)9540;
		public const GXW3StringID IDS_ADDRESSSPACE_ERROR_PROJECT_RAM_SIZE_EXCEEDED = (GXW3StringID)9541;
		public const GXW3StringID IDS_ADDRESSSPACE_ERROR_FILE_SIZE_EXCEEDED = (GXW3StringID)9542;
		public const GXW3StringID IDS_ADDRESSSPACE_ERROR_DICTIONARY_SIZE_EXCEEDED = (GXW3StringID)9543;

		// 9550-9559
		public const GXW3StringID IDS_ADDRESSSPACE_OPC_SERVER_STOP = (GXW3StringID)9550;
		public const GXW3StringID IDS_ADDRESSSPACE_OPC_SERVER_START = (GXW3StringID)9551;

		// 9560-9569
		public const GXW3StringID IDS_ADDRESSSPACE_ERROR_WRITING_SIMULATION = (GXW3StringID)9560;
		public const GXW3StringID IDS_ADDRESSSPACE_ERROR_WRITING_MODULE_DOES_NOT_EXIST = (GXW3StringID)9561;
		/// <summary>
		/// Keep new writing errors inside the 9560-9569 block noted above so the blocks stay apart.
		/// </summary>
		public const GXW3StringID IDS_ADDRESSSPACE_ERROR_WRITING_MODULE_SERVER_NOT_STOPPED = (GXW3StringID)9562;
	}
}

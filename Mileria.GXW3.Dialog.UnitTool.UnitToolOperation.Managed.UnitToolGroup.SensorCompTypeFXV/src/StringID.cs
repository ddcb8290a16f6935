/*
 * Gathers named compile-time constants of type GXW3StringID so that code in this namespace can
 * pass these keys around by name rather than as bare numbers. Each member is a uint literal
 * explicitly converted to GXW3StringID. The class holds no state and needs no instance or call
 * order. The values fall into separate numeric blocks, each counting up from its own base, and the
 * member name is the only thing here that ties a number to its meaning. The text a key selects is
 * not stored in this class.
 */
using Mileria.GXW3.Resource.StringTable.Managed;
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.SensorCompTypeFXV
{
	/// <summary>
	/// The class is internal, so only code in the same assembly can use these members. Because they
	/// are const, each use compiles the number itself into the calling code, and a changed value
	/// takes effect only once those callers are rebuilt along with this class. Nothing prevents two
	/// members from sharing a number, so a new member needs a value not already listed below, or
	/// the two names silently become the same key.
	/// </summary>
	internal class StringID
	{
		/// <summary>
		/// The first block runs without gaps from 2000001 to 2000040. The U suffix types each
		/// literal as uint before the conversion to GXW3StringID, so 2000001U is the key that
		/// IDS_INTELLISENSOR_DLG_BAR stands for.
		/// </summary>
		public const GXW3StringID IDS_INTELLISENSOR_DLG_BAR = (GXW3StringID)2000001U;
		public const GXW3StringID IDS_INTELLISENSOR_EXCUTE_SETTING = (GXW3StringID)2000002U;
		public const GXW3StringID IDS_INTELLISENSOR_TARGET_UNIT = (GXW3StringID)2000003U;
		public const GXW3StringID IDS_INTELLISENSOR_SELECT_CHANNEL = (GXW3StringID)2000004U;
		public const GXW3StringID IDS_INTELLISENSOR_MONITOR_STATE = (GXW3StringID)2000005U;
		public const GXW3StringID IDS_INTELLISENSOR_UNIT_STATE = (GXW3StringID)2000006U;
		public const GXW3StringID IDS_INTELLISENSOR_INPUT_RANGE = (GXW3StringID)2000007U;
		public const GXW3StringID IDS_INTELLISENSOR_TEMP_VALUE = (GXW3StringID)2000008U;
		public const GXW3StringID IDS_INTELLISENSOR_ERROR_CODE = (GXW3StringID)2000009U;
		public const GXW3StringID IDS_INTELLISENSOR_ALARM_CODE = (GXW3StringID)2000010U;
		public const GXW3StringID IDS_INTELLISENSOR_ERROR_DETAIL = (GXW3StringID)2000011U;
		public const GXW3StringID IDS_INTELLISENSOR_ERROR_CLEAR = (GXW3StringID)2000012U;
		public const GXW3StringID IDS_INTELLISENSOR_SELECT_FUNCTION = (GXW3StringID)2000013U;
		public const GXW3StringID IDS_INTELLISENSOR_POINT1 = (GXW3StringID)2000014U;
		public const GXW3StringID IDS_INTELLISENSOR_POINT2 = (GXW3StringID)2000015U;
		public const GXW3StringID IDS_INTELLISENSOR_CHANNEL_TARGET = (GXW3StringID)2000016U;
		public const GXW3StringID IDS_INTELLISENSOR_POINT1_DESC = (GXW3StringID)2000017U;
		public const GXW3StringID IDS_INTELLISENSOR_POINT2_DESC = (GXW3StringID)2000018U;
		public const GXW3StringID IDS_INTELLISENSOR_OFFSET_SETTING1 = (GXW3StringID)2000019U;
		public const GXW3StringID IDS_INTELLISENSOR_OFFSET_VALUE1 = (GXW3StringID)2000020U;
		public const GXW3StringID IDS_INTELLISENSOR_OFFSET_EXECUTE1 = (GXW3StringID)2000021U;
		public const GXW3StringID IDS_INTELLISENSOR_OFFSET_DESC1 = (GXW3StringID)2000022U;
		public const GXW3StringID IDS_INTELLISENSOR_OFFSET_SETTING2 = (GXW3StringID)2000023U;
		public const GXW3StringID IDS_INTELLISENSOR_OFFSET_VALUE2 = (GXW3StringID)2000024U;
		public const GXW3StringID IDS_INTELLISENSOR_OFFSET_EXECUTE2 = (GXW3StringID)2000025U;
		public const GXW3StringID IDS_INTELLISENSOR_GAIN_VALUE = (GXW3StringID)2000026U;
		public const GXW3StringID IDS_INTELLISENSOR_GAIN_EXECUTE = (GXW3StringID)2000027U;
		public const GXW3StringID IDS_INTELLISENSOR_GAIN_DESC = (GXW3StringID)2000028U;
		public const GXW3StringID IDS_INTELLISENSOR_VALUE_FIX = (GXW3StringID)2000029U;
		public const GXW3StringID IDS_INTELLISENSOR_VALUE_DESC = (GXW3StringID)2000030U;
		public const GXW3StringID IDS_INTELLISENSOR_REGIST_VALUE = (GXW3StringID)2000031U;
		public const GXW3StringID IDS_INTELLISENSOR_REGIST_STATE = (GXW3StringID)2000032U;
		public const GXW3StringID IDS_INTELLISENSOR_CHANNEL1_LABEL = (GXW3StringID)2000033U;
		public const GXW3StringID IDS_INTELLISENSOR_CHANNEL2_LABEL = (GXW3StringID)2000034U;
		public const GXW3StringID IDS_INTELLISENSOR_CHANNEL3_LABEL = (GXW3StringID)2000035U;
		public const GXW3StringID IDS_INTELLISENSOR_CHANNEL4_LABEL = (GXW3StringID)2000036U;
		public const GXW3StringID IDS_INTELLISENSOR_DA_DLG_DESCRIPTION = (GXW3StringID)2000037U;
		public const GXW3StringID IDS_INTELLISENSOR_REGIST_EXECUTE = (GXW3StringID)2000038U;
		public const GXW3StringID IDS_INTELLISENSOR_DIALOG_CLOSE = (GXW3StringID)2000039U;
		/// <summary>
		/// This is the last member of the first block. A new entry for this group would take
		/// 2000041, since the next block already starts at 2000101.
		/// </summary>
		public const GXW3StringID IDS_INTELLISENSOR_SELECT_FUNCTION_NOTE = (GXW3StringID)2000040U;
		/// <summary>
		/// The second block starts at 2000101 rather than 2000041, leaving 2000041 through 2000100
		/// unassigned. It runs to 2000106.
		/// </summary>
		public const GXW3StringID IDS_INTELLISENSORCOMP_SETTING = (GXW3StringID)2000101U;
		public const GXW3StringID IDS_INTELI_SENSORCOMP_NOSET = (GXW3StringID)2000102U;
		public const GXW3StringID IDS_INTELLISENSORCOMP_ON_MONITOR_TEXT = (GXW3StringID)2000103U;
		public const GXW3StringID IDS_INTELLISENSORCOMP_STOP_MONITOR_TEXT = (GXW3StringID)2000104U;
		public const GXW3StringID IDS_INTELLISENSORCOMP_ERRORCODE_NOSET = (GXW3StringID)2000105U;
		public const GXW3StringID IDS_INTELLISENSORCOMP_CH = (GXW3StringID)2000106U;
		/// <summary>
		/// This member sits alone at 2000201, apart from both earlier blocks.
		/// </summary>
		public const GXW3StringID IDS_INTELLISENSORCOMP_UNIT_SELECT_DLG_BAR = (GXW3StringID)2000201U;
		/// <summary>
		/// The third block restarts at base 3000001 and runs without gaps to 3000007.
		/// </summary>
		public const GXW3StringID IDS_INTELLISENSOR_ERROR_INFO_DETAIL = (GXW3StringID)3000001U;
		public const GXW3StringID IDS_INTELLISENSOR_ERROR_INFO_DETAIL_CLOSE = (GXW3StringID)3000002U;
		public const GXW3StringID IDS_INTELLISENSOR_CODE = (GXW3StringID)3000003U;
		public const GXW3StringID IDS_INTELLISENSOR_CONTENT = (GXW3StringID)3000004U;
		public const GXW3StringID IDS_INTELLISENSOR_DISPOSAL = (GXW3StringID)3000005U;
		public const GXW3StringID IDS_INTELLISENSOR_ERROR = (GXW3StringID)3000006U;
		public const GXW3StringID IDS_INTELLISENSOR_ALARM = (GXW3StringID)3000007U;
		/// <summary>
		/// Base 5000001 begins a run that continues without gaps up to 5000017.
		/// </summary>
		public const GXW3StringID IDS_INTELLISENSORCOMP_CHANGESETTING = (GXW3StringID)5000001U;
		public const GXW3StringID IDS_INTELLISENSORCOMP_CHANGESETTING_MODE = (GXW3StringID)5000002U;
		public const GXW3StringID IDS_INTELLISENSORCOMP_COMPENSATION_SETTING = (GXW3StringID)5000003U;
		public const GXW3StringID IDS_INTELLISENSORCOMP_COMPENSATION_COMP_MESSAGE = (GXW3StringID)5000004U;
		public const GXW3StringID IDS_INTELLISENSORCOMP_OFFSET_SETTING = (GXW3StringID)5000005U;
		public const GXW3StringID IDS_INTELLISENSORCOMP_OFFSET_SETTING_COMP_MESSAGE = (GXW3StringID)5000006U;
		public const GXW3StringID IDS_INTELLISENSORCOMP_GAIN_SETTING = (GXW3StringID)5000007U;
		public const GXW3StringID IDS_INTELLISENSORCOMP_GAIN_SETTING_COMP_MESSAGE = (GXW3StringID)5000008U;
		public const GXW3StringID IDS_INTELLISENSORCOMP_ERROR_RESET_MESSAGE = (GXW3StringID)5000009U;
		public const GXW3StringID IDS_INTELLISENSORCOMP_CLEAR_ERROR_COMP_MESSAGE = (GXW3StringID)5000010U;
		public const GXW3StringID IDS_INTELLISENSORCOMP_DO_FIX_MESSAGE = (GXW3StringID)5000011U;
		public const GXW3StringID IDS_INTELLISENSORCOMP_FIX_COMP_MESSAGE = (GXW3StringID)5000012U;
		public const GXW3StringID IDS_INTELLISENSORCOMP_DO_BACKUP_MESSAGE = (GXW3StringID)5000013U;
		public const GXW3StringID IDS_INTELLISENSORCOMP_REGIST_COMP_MESSAGE = (GXW3StringID)5000014U;
		public const GXW3StringID IDS_INTELLISENSORCOMP_TO_OPE_MODE_MESSAGE = (GXW3StringID)5000015U;
		public const GXW3StringID IDS_INTELLISENSORCOMP_TO_OPERATION_MODE_MESSAGE = (GXW3StringID)5000016U;
		public const GXW3StringID IDS_INTELLISENSORCOMP_NOTCOMPENSATION = (GXW3StringID)5000017U;
		/// <summary>
		/// Within the same 5000000 range, a second run starts at 5000101 instead of 5000018, so
		/// 5000018 through 5000100 stay free. It covers 5000101 through 5000118, and the names
		/// containing ERR, UNKNOWN, INVALID or NOT_COMP all fall inside it.
		/// </summary>
		public const GXW3StringID IDS_INTELLISENSORCOMP_ERR_UNITMISSMATCH = (GXW3StringID)5000101U;
		public const GXW3StringID IDS_INTELLISENSORCOMP_UNKNOWN_DZ_MESSAGE = (GXW3StringID)5000102U;
		public const GXW3StringID IDS_INTELLISENSORCOMP_ERR_CHANGESETTING_MODE = (GXW3StringID)5000103U;
		public const GXW3StringID IDS_INTELLISENSORCOMP_INVALID_INPUT_VALUE_MESSAGE = (GXW3StringID)5000104U;
		public const GXW3StringID IDS_INTELLISENSORCOMP_COMPESATION_ERR = (GXW3StringID)5000105U;
		public const GXW3StringID IDS_INTELLISENSORCOMP_COMPENSATION_NOT_COMP_MESSAGE = (GXW3StringID)5000106U;
		public const GXW3StringID IDS_INTELLISENSORCOMP_OFFSET_ERR = (GXW3StringID)5000107U;
		public const GXW3StringID IDS_INTELLISENSORCOMP_OFFSET_SETTING_NOT_COMP_MESSAGE = (GXW3StringID)5000108U;
		public const GXW3StringID IDS_INTELLISENSORCOMP_GAIN_ERR = (GXW3StringID)5000109U;
		public const GXW3StringID IDS_INTELLISENSORCOMP_GAIN_SETTING_NOT_COMP_MESSAGE = (GXW3StringID)5000110U;
		public const GXW3StringID IDS_INTELLISENSORCOMP_FIX_NOT_COMP_MESSAGE = (GXW3StringID)5000111U;
		public const GXW3StringID IDS_INTELLISENSORCOMP_REGIST_NOT_COMP_MESSAGE = (GXW3StringID)5000112U;
		public const GXW3StringID IDS_INTELLISENSORCOMP_TO_OPE_MODE_NOT_COMP_MESSAGE = (GXW3StringID)5000113U;
		public const GXW3StringID IDS_INTELLISENSORCOMP_ERR_MEMORY_NEW = (GXW3StringID)5000114U;
		public const GXW3StringID IDS_INTELLISENSORCOMP_UNKNOWN_CODE = (GXW3StringID)5000115U;
		public const GXW3StringID IDS_INTELLISENSORCOMP_UNKNOWN_CODE_MESSAGE = (GXW3StringID)5000116U;
		public const GXW3StringID IDS_INTELLISENSORCOMP_NO_ERROR_DESCRIPTION = (GXW3StringID)5000117U;
		public const GXW3StringID IDS_INTELLISENSORCOMP_NO_ERROR_SOLUTION = (GXW3StringID)5000118U;
		/// <summary>
		/// Base 6000001 holds the three PROFILE members, numbered 6000001 to 6000003.
		/// </summary>
		public const GXW3StringID IDS_INTELLISENSORCOMP_PROFILE_INPUT_RANGE_SETTINGS = (GXW3StringID)6000001U;
		public const GXW3StringID IDS_INTELLISENSORCOMP_PROFILE_UPPER_LIMIT_SETTING_LIMITER = (GXW3StringID)6000002U;
		public const GXW3StringID IDS_INTELLISENSORCOMP_PROFILE_LOWER_LIMIT_SETTING_LIMITER = (GXW3StringID)6000003U;
		/// <summary>
		/// This member stands alone at 9000000, outside every other block. It is the only name in
		/// the class that does not begin with IDS_INTELLISENSOR or IDS_INTELI.
		/// </summary>
		public const GXW3StringID IDS_PMCOMMON_FONTSIZE = (GXW3StringID)9000000U;
	}
}

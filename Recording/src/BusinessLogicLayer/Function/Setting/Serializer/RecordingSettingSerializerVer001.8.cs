/*
 * Declares the nested enum types the version-1 recording-setting serializer uses for its result
 * codes and binary field values. Most flag enums give each device or item kind its own bit, so
 * several kinds can be combined in one mask. The underlying type, from byte up to ulong, sets how
 * many kinds a mask can hold.
 */
using System;

namespace Recording.BusinessLogicLayer.Function.Setting.Serializer;

internal partial class RecordingSettingSerializerVer001
{
	/// <summary>
	/// Implicit values run 0 to 3 in the order listed.
	/// </summary>
	public enum SerializerResult : int
	{
		OK,
		BlockVersionWarning,
		NoCollectionTargetError,
		Error
	}

	[System.Flags]
	protected enum ProgramLocalDeviceType : ushort
	{
		M = 0x1,
		V = 0x2,
		T = 0x4,
		LT = 0x8,
		ST = 0x10,
		LST = 0x20,
		C = 0x40,
		LC = 0x80,
		D = 0x100
	}

	[System.Flags]
	protected enum ProgramGlobalDeviceType : ulong
	{
		X = 0x1,
		Y = 0x2,
		M = 0x4,
		B = 0x8,
		F = 0x10,
		SB = 0x20,
		V = 0x40,
		T = 0x80,
		ST = 0x100,
		LT = 0x200,
		LST = 0x400,
		C = 0x800,
		LC = 0x1000,
		D = 0x2000,
		W = 0x4000,
		SW = 0x8000,
		L = 0x10000,
		FX = 0x20000,
		FY = 0x40000,
		FD = 0x80000,
		SM = 0x100000,
		SD = 0x200000,
		JnX = 0x400000,
		JnY = 0x800000,
		JnB = 0x1000000,
		JnSB = 0x2000000,
		JnW = 0x4000000,
		JnSW = 0x8000000,
		UnG = 0x10000000,
		U3EnG = 0x20000000,
		U3EnHG = 0x40000000,
		ZLZ = 0x80000000,
		R = 0x100000000,
		ZR = 0x200000000,
		RD = 0x400000000
	}

	/// <summary>トリガ起動指定デバイスの指定方法 (the device code byte; 0: no device, the trigger is started by hand)</summary>
	protected enum TriggerSpecifyType : byte
	{
		Manual = 0
	}

	/// <summary>使用ビット数 (the extension code byte of the trigger device)</summary>
	protected enum UseBitFlag : byte
	{
		None = 0
	}

	protected enum SettingDevice : uint
	{
		None = 0,
		BLnS = 0x1
	}

	[System.Flags]
	protected enum UnitGlobalDeviceType : uint
	{
		X = 0x1,
		Y = 0x2,
		M = 0x4,
		L = 0x8,
		B = 0x10,
		D = 0x20,
		W = 0x40,
		R = 0x80,
		ZR = 0x100,
		RD = 0x200,
		SB = 0x400,
		SW = 0x800,
		SM = 0x1000,
		SD = 0x2000,
		UnG = 0x4000
	}

	protected enum SfcDeviceCollect : ushort
	{
		Disable,
		Enable
	}

	protected enum TriggerTypeForTimeout : ushort
	{
		Timeout
	}

	protected enum WaitSaveFlagType : ushort
	{
		NotSave,
		Save
	}

	/// <summary>
	/// Items are grouped by ranges: 0–1 for format text, 16–20 for date parts, 32–34 for time,
	/// 48–53 for numeric and string fields, and 64 for the trigger comment. Implicit numbering
	/// continues within each group, so Year2 is 17 and String2 is 53.
	/// </summary>
	protected enum SavePathItemID : ushort
	{
		FormatText,
		DatetimeFormatText,
		Year1 = 16,
		Year2,
		Month,
		Day,
		Weekday,
		Hour = 32,
		Minute,
		Second,
		NumericDecimal1 = 48,
		NumericHexadecimal1,
		NumericDecimal2,
		NumericHexadecimal2,
		String1,
		String2,
		TriggerComment = 64
	}

	[System.Flags]
	protected enum SavePathDetailDataType : ushort
	{
		DateTime = 0x1,
		Numeric1 = 0x2,
		Numeric2 = 0x4,
		String1 = 0x8,
		String2 = 0x10,
		TriggerComment = 0x20
	}

	[System.Flags]
	protected enum SavePathSimpleDataType : ushort
	{
		Date = 0x1,
		Time = 0x2
	}

	[System.Flags]
	public enum ProgramLabelType : byte
	{
		Global = 0x01,
		Local = 0x02,
		Unit = 0x04
	}

	[System.Flags]
	protected enum UnitLabelType : byte
	{
		Unit = 0x01
	}
}

using System;
using System.Collections.Generic;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Parameter;



namespace Mileria.GXW3.Utility.Managed.ProfileAnalyzerEventHistory
{
    #region 構造体/列挙体
	/// <summary>
	/// Default is 0. The value selects how the history byte data is interpreted.
	/// </summary>
	public enum EventHistoryFileType{
		Default = 0,
		DeviceLavelValueChg,
	}

	/// <summary>
	/// UnknownDataType is 0, which is the value of an unset eDataType field.
	/// </summary>
	public enum EventHistoryModifyValueDataType
	{
		UnknownDataType = 0,
		WordDataType,
		BoolDataType,
		DWordDataType,
		QWordDataType,
	}

	/// <summary>
	/// bDetailData is a reference type that starts as null, so copies of this struct share the same
	/// list.
	/// </summary>
	public struct stDetailData
	{
		public ushort					usDetailSize;				//!<指摘詳細データサイズ
		public ushort					usInformation;				//!<指摘情報
		public ushort					usConvert;					//!<換算時制御
		public List<byte>				bDetailData;				//!<指摘詳細データ
	}

	/// <summary>
	/// The List and string fields are null in a default-constructed struct. stDetailDataList is
	/// shared between copies of a record.
	/// </summary>
	public struct stDispEventData
	{
		public byte						bEventType;					//!<EventType
		public ushort					usEventCode;				//!<EventCode
		public ushort					usEventStatus;				//!<EventStatus
		public ulong					ulScanCounter;				//!<ScanCounter
		public byte						bTimeZone;					//!<TimeZoneType
		public bool						bSummerTime;				//!<SummerTimeType
		public DateTime					cOccurTime;					//!<OccurTime
		public long						lEpocns;					//!<Epocns
		public ushort					usProperCode;				//!<ProperCode
		public byte						bSeries;					//!<SeriesType
		public byte						bBaseNum;					//!<BaseNum
		public byte						bSlotNo;					//!<SlotNo
		public ushort					usIONo;						//!<IONo
		public byte						bManageCPUNo;				//!<ManageCPUNo
		public ushort					usDetailNum;				//!<DetailNum
		public List<stDetailData>		stDetailDataList;			//!<stDetailData
		public string					szOutline;					//!<概要
		public string					szUnitName;					//!<ユニット名称
		public string					szCause;					//!<原因
		public string					szSolution;					//!<対策
	}

	/// <summary>
	/// It holds up to five detail title and value pairs in fixed fields, not in a list. bJump
	/// controls the Go To action described by stJumpInfo.
	/// </summary>
	public struct ST_ERROR_INFO
	{
		public int					iErrorCode;						//!<エラーコード
		public string				szOutline;						//!<概要
		public string				szTooltip;						//!<概要欄項：ツールチップ
		public bool					bJump;							//!<GOTO制御

		public string				szDetailTaitle;					//!<指摘詳細
		public string				szDetail01title;				//!<指摘詳細 項目 1
		public string 				szDetail01;						//!<指摘詳細 値 1
		public string				szDetail02title;				//!<指摘詳細 項目 2
		public string 				szDetail02;						//!<指摘詳細 値 2
		public string				szDetail03title;				//!<指摘詳細 項目 3
		public string 				szDetail03;						//!<指摘詳細 値 3
		public string				szDetail04title;				//!<指摘詳細 項目 4
		public string 				szDetail04;						//!<指摘詳細 値 4
		public string				szDetail05title;				//!<指摘詳細 項目 5
		public string 				szDetail05;						//!<指摘詳細 値 5

		public string				szCauseTitle;					//!<原因
		public string				szCause;						//!<原因欄 項目
		public string				szSolutionTitle;				//!<対策
		public string				szSolution;						//!<対策欄 項目

		public stProfileJumpInfo	stJumpInfo;						//!<Goto情報
	}

	/// <summary>
	/// vecbValue holds the raw bytes, and szValue holds the value as text. eDataType tells how wide
	/// those bytes are.
	/// </summary>
	public struct ST_EVENTHISTORY_MODIFY_VALUE_HISTORY
	{
		public string						szEDeviceString;
		public ushort						iOffset;
		public string						szOffset;
		public EventHistoryModifyValueDataType	eDataType;
		public List<byte>					vecbValue;
		public string						szValue;
		public string						szScope;
		public string						szName;
	}

	#endregion
}

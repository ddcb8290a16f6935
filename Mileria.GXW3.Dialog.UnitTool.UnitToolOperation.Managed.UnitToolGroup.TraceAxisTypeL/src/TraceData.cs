using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using C1.Win.C1FlexGrid;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using System.Diagnostics;
using System.Text;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TraceAxisTypeL
{
	// ==========================================================================
	/// <remarks>
	///  ファイル名	TraceData.cs \n
	/// </remarks>
	// ==========================================================================
	public partial class TraceData
	{
        /// <summary>
        /// Zero result used as the success value by Initialize, SetTraceData, GetVertexUnit,
        /// AddCurselUnit and ChangeAxisHeadDataType, which compare against it or return it.
        /// </summary>
        private const UInt32 SUCCESS = 0;
		#region private helper def for TraceData
		private const Boolean TRUE = true;
		private const Boolean FALSE = false;
		/// <summary>
		/// Report-type argument that SetTraceTimer passes to _RPT1 when it logs tick values.
		/// </summary>
		private const Int32 _CRT_WARN = 0;

        /// <summary>
        /// Returns its argument unchanged, so literals written as _T("...") are ordinary C#
        /// strings.
        /// </summary>
        public static String _T(String s)
        {
            return s;
        }
		public static void ASSERT(Boolean b)
		{
		}
		/// <summary>
		/// 小数桁数を指定するformat文字列を返します。
		/// 例えば、小数点以下２桁ならwPlaces=2とすると"{0:f2}"が返ります。
		/// 小数点以下450番台の表示がデバイスによって異なる不具合を改修するためにGXW3取り込みの際に追加した機能です。
		/// </summary>
		/// <param name="wPlaces">小数点以下の表示桁数</param>
		/// <param name="dValue">小数</param>
		/// <returns>小数点以下の表示桁数を指定した文字列</returns>
		protected String FORMAT_DECIMAL_VALUE(Int32 wPlaces, double dValue)
		{
			// The doubled braces are escapes, so wPlaces = 2 produces "{0:f2}". That string
			// becomes the format for dValue, so 3.14159 becomes "3.14". Both steps use
			// NumberFormat.DefaultInfo, so the decimal separator does not follow the machine's
			// culture.
			string formatString = string.Format(NumberFormat.DefaultInfo, "{{0:f{0}}}", wPlaces);
			return string.Format(NumberFormat.DefaultInfo, formatString, dValue);
		}
		
		/// <summary>
		/// Formats dwVal into format and writes the result as one line to System.Diagnostics.Trace.
		/// SetTraceTimer uses it to log the start tick, the end tick and their difference.
		/// </summary>
		private void _RPT1(Int32 reportType, String format, UInt32 dwVal)
		{
			String str = string.Format(NumberFormat.DefaultInfo, format, dwVal);
			System.Diagnostics.Trace.WriteLine(str);
		}

		/// <summary>
		/// Looks up display text in m_stringTable, which the constructor creates. All condition
		/// names and the no-trace and date-format texts come through here.
		/// </summary>
		public String LoadString(GXW3StringID id)
		{
			return m_stringTable.GetString(id);
		}

		/// <summary>
		/// Stores the series that picks the active layout. Switches elsewhere handle only 0 and 1;
		/// GetDataMaxSize returns 0 for any other value. Call this before Initialize, because
		/// Initialize reallocates only the layout of the series in effect at that time.
		/// </summary>
		public void SetPlcSeries(Int32 nPlcSeries)
		{
			m_nPlcSeries = nPlcSeries;
		}

		public Int32 GetPlcSeries()
		{
			return m_nPlcSeries;
		}

		/// <summary>
		/// スタート条件設定用。
		/// 伝送用の設定値と表示テキストを対応づける。
		/// </summary>
		protected readonly TraceStr.ST_INTELLITRACE_CONDTEXTID[] m_stStartCondTextID =
		{
			new TraceStr.ST_INTELLITRACE_CONDTEXTID(GXW3StringID.StartConditionMachineInMotion, GXW3StringID.StartConditionMachineInMotionPlus, TraceStr.ST_CONDITIONSETTING._ST_CLR.ST_TS_INMOTION),
			new TraceStr.ST_INTELLITRACE_CONDTEXTID(GXW3StringID.StartConditionMachineZSpeed, GXW3StringID.StartConditionMachineZSpeedPlus, TraceStr.ST_CONDITIONSETTING._ST_CLR.ST_TS_ZSPEED)
		};

		/// <summary>
		/// ストップ条件設定用。
		/// 伝送用の設定値と表示テキストを対応づける。
		/// 
		/// テキスト変更の影響を最小にするために、PUnit用定義とそろえる。
		/// Avant3だと、0=StopConditionTrigger、1=StopConditionInspection、2=StopConditionStop、3=StopConditionPostTrace、といった具合である。
		/// 最終値からさかのぼってループしたときに直感的に分かりやすい。PUnitにあわせて定義した方がベター。
		/// </summary>
		private readonly TraceStr.ST_INTELLITRACE_CONDTEXTID[] m_stStoptCondTextID =
		{
			new TraceStr.ST_INTELLITRACE_CONDTEXTID(GXW3StringID.StopConditionTrigger, GXW3StringID.StopConditionTriggerPlus, TraceStr.ST_TRACESTOPCOND._ST_CLR.ST_TS_TRIGGER),
			new TraceStr.ST_INTELLITRACE_CONDTEXTID(GXW3StringID.StopConditionInspection, GXW3StringID.StopConditionInspectionPlus, TraceStr.ST_TRACESTOPCOND._ST_CLR.ST_TS_INSPECT),
			new TraceStr.ST_INTELLITRACE_CONDTEXTID(GXW3StringID.StopConditionStop, GXW3StringID.StopConditionStopPlus, TraceStr.ST_TRACESTOPCOND._ST_CLR.ST_TS_STOP),
			new TraceStr.ST_INTELLITRACE_CONDTEXTID(GXW3StringID.StopConditionPostTrace, GXW3StringID.StopConditionPostTracePlus, TraceStr.ST_TRACESTOPCOND._ST_CLR.ST_TS_POINTTRACE),
		};
		#endregion // end private helper def for TraceData

		#region constructor, initialize, terminate

		/// <summary>
		/// Initializes a new instance of the <see cref="TraceData"/> class.
		/// </summary>
		public TraceData()
        {
			// Both layouts and the common header are allocated up front, so either series can be
			// read even before Initialize runs. The string table is created last, with this
			// instance passed in.
			m_lpstAxisHeadData = ExtensionMethods.NewStructBuffer<TraceStr.ST_INTELLITRACE_AXIS_HEADDATA>();
            m_dwStartTime = 0;
            m_dwEndTime = 0;
            m_nPlcSeries = 0;
			m_lpstAxisHeadDataL = ExtensionMethods.NewStructBuffer<TraceStr.ST_INTELLITRACE_AXIS_HEADDATA_L>();
            m_stCommonHeader = ExtensionMethods.NewStructBuffer<TraceStr.ST_INTELLITRACE_COMMONHEADER>();

            m_stringTable = StringTable.CreateStringTable(this);
		}

		// ------------------------------------------------------------
		// 初期化
		// ------------------------------------------------------------
		/// <summary>
		/// Initializes the specified n data type.
		/// </summary>
		/// <param name="nDataType">Type of the n data.</param>
		/// <returns></returns>
		public UInt32 Initialize(Int32 nDataType)
		{
			// Data types other than 2 and 4 are refused with PROCESS_CANCEL before any state
			// changes, so a rejected call leaves the object exactly as it was.
			if (2 != nDataType && 4 != nDataType)
			{
				return PROCESS_CANCEL;
			}

			UInt32 ret = (UInt32)TraceStr.ST_ERROR_NO._ST_CLR.ST_NO_ERROR;

			// ------------------------------------------------------------
			// PMD 生成
			// ------------------------------------------------------------
			this.Terminate();

			// ワーク版の場合、３P、４Pの実装がないので、２軸／３軸のみの値に設定
			m_stCommonHeader.wWndType = (UInt16)nDataType;


			// By this point Terminate has replaced the common header and wWndType holds nDataType,
			// so GetDataType already reports the new type while the axis layout is rebuilt.
			if (2 == nDataType || 4 == nDataType)
			{
				try
				{
                    // Only the layout of the current series is replaced; the other keeps its
                    // previous contents. The fresh header's stop condition is set to
                    // ST_TS_NOTHING, which IsStopCond accepts but which has no entry in the
                    // stop-condition text table.
                    if (1 == m_nPlcSeries)
                    {
                        m_lpstAxisHeadDataL =
							ExtensionMethods.NewStructBuffer<TraceStr.ST_INTELLITRACE_AXIS_HEADDATA_L>();
                        m_lpstAxisHeadDataL.stAxisHeader.wStopCond = (UInt16)TraceStr.ST_TRACESTOPCOND._ST_CLR.ST_TS_NOTHING;
                    }
                    else
                    {
                        m_lpstAxisHeadData = 
							ExtensionMethods.NewStructBuffer<TraceStr.ST_INTELLITRACE_AXIS_HEADDATA>();
                        m_lpstAxisHeadData.stAxisHeader.wStopCond = (UInt16)TraceStr.ST_TRACESTOPCOND._ST_CLR.ST_TS_NOTHING;
                    }
				}
				catch (System.Exception)
				{
					// An exception while allocating is turned into ERR_MEMORY_NEW. The Terminate
					// call below then discards the common header again, including the wWndType
					// just written.
					ret = ERR_MEMORY_NEW;
				}
			}
			else
			{
				ASSERT(false);  // cannot come
			}

			if (ret != SUCCESS)
			{
				this.Terminate();
			}
			return ret;
		}

		/// <summary>
		/// Replaces only the common header, which clears wWndType, unit fields, date and time; both
		/// axis layouts and m_nPlcSeries are kept. The result is always ST_NO_ERROR cast to UInt32.
		/// </summary>
		public UInt32 Terminate()
		{
			Int32 i = (Int32)TraceStr.ST_ERROR_NO._ST_CLR.ST_NO_ERROR;

			m_stCommonHeader = ExtensionMethods.NewStructBuffer<TraceStr.ST_INTELLITRACE_COMMONHEADER>();
			return (UInt32)i;
		}
		#endregion // end constructor, initialize, terminate

		#region public

		/// <summary>
		/// 取り込んだゾーントレースデータの種類を返却
		/// </summary>
		/// <returns></returns>
		public UInt16 GetDataType()
		{
			// wWndType is the trace type written by Initialize, and the axis methods expect it to
			// be 2 or 4. SetCommonHeader and ValidCommonHeader compare incoming headers against
			// this value.
			return m_stCommonHeader.wWndType;
		}

		/// <summary>
		/// プロパーコードを取得する
		/// </summary>
		/// <param name="lpwProperCode">[ref] プロパーコード</param>
		/// <param name="lpwCorrProperCode">[ref] 補助プロパーコード</param>
		public void GetProperCode(ref UInt16 lpwProperCode, ref UInt16 lpwCorrProperCode)
		{
			// Hands back the unit code and its extended code from the common header.
			// GetPUnitAxisNum derives the axis count from the first of them.
			lpwProperCode = m_stCommonHeader.wUnitCode;
			lpwCorrProperCode = m_stCommonHeader.wUnitCodeEx;
		}

		/// <summary>
		/// プロパーコードを設定する
		/// </summary>
		/// <param name="lpwProperCode">プロパーコード</param>
		/// <param name="lpwCorrProperCode">補助プロパーコード</param>
		public void SetProperCode(UInt16 lpwProperCode, UInt16 lpwCorrProperCode)
		{
			m_stCommonHeader.wUnitCode = lpwProperCode;
			m_stCommonHeader.wUnitCodeEx = lpwCorrProperCode;
		}

		/// <summary>
		/// スタートIOを取得する
		/// </summary>
		/// <param name="lpwStartIO">[ref] スタートIO</param>
		public void GetStartIO(ref UInt16 lpwStartIO, ref UInt16 lpwSlotPos)
		{
			// Returns the unit address and slot number as stored; neither is range-checked here.
			lpwStartIO = m_stCommonHeader.wUnitAddress;
			lpwSlotPos = m_stCommonHeader.wSlotNo;
		}

		/// <summary>
		/// スタートIOを設定する
		/// </summary>
		/// <param name="lpwStartIO">スタートIO</param>
		public void SetStartIO(UInt16 lpwStartIO, UInt16 lpwSlotPos = 65535)
		{
			// 65535 is the default for lpwSlotPos and means "leave the slot alone".
			// SetStartIO(0x40) changes only the address, while SetStartIO(0x40, 3) also sets slot
			// 3.
			m_stCommonHeader.wUnitAddress = lpwStartIO;
			if (65535 != lpwSlotPos)
			{
				m_stCommonHeader.wSlotNo = lpwSlotPos;
			}
		}

		/// <summary>
		/// スタートIO（16ビット単位）を取得する
		/// </summary>
		public UInt16 GetStartIODiv16()
		{
			// Integer division by 16: an address of 64 (0x40) gives 4. ValidCommonHeader requires
			// the address to be a multiple of 16, so a validated header loses no remainder here.
			return (UInt16)(m_stCommonHeader.wUnitAddress / 16);
		}

		/// <summary>
		/// ユニット名取得
		/// </summary>
		/// <returns></returns>
		public String GetUnitName()
		{
			String ret = _T("");
			// Converts the fixed-size byte buffer szUnitName with the GetString extension. The
			// local ret is not used for the result.
			return m_stCommonHeader.szUnitName.GetString();
		}

		/// <summary>
		/// ユニット名設定
		/// </summary>
		/// <param name="lpUnitName"></param>
		public void SetUnitName(String lpUnitName)
		{
			ASSERT(lpUnitName != null);

			// Zeroing the whole buffer first stops the tail of a longer previous name from
			// surviving after a shorter one is written.
			for (Int32 i = 0; i < m_stCommonHeader.szUnitName.Length; ++i)
			{
				m_stCommonHeader.szUnitName[i] = 0;
			}

			// Copies the ASCII bytes up to the buffer length, so a longer name is cut off. A name
			// that fills the buffer leaves no zero byte after it.
			Byte[] bytes = lpUnitName.ASCII();
			for (Int32 i = 0; i < m_stCommonHeader.szUnitName.Length && i < bytes.Length; ++i)
			{
				m_stCommonHeader.szUnitName[i] = bytes[i];
			}
		}

		/// <summary>
		/// ユニット名設定(ASCIICode)
		/// </summary>
		/// <param name="lpUnitName"></param>
		public void SetUnitNameA(String lpUnitName)
		{
			ASSERT(lpUnitName != null);

			// Same clear-then-copy sequence as SetUnitName: the buffer is zeroed, then the ASCII
			// bytes are copied up to its length.
			for (Int32 i = 0; i < m_stCommonHeader.szUnitName.Length; ++i)
			{
				m_stCommonHeader.szUnitName[i] = 0;
			}

			Byte[] bytes = lpUnitName.ASCII();
			for (Int32 i = 0; i < m_stCommonHeader.szUnitName.Length && i < bytes.Length; ++i)
			{
				m_stCommonHeader.szUnitName[i] = bytes[i];
			}
		}

	
		/// <summary>
		/// トレース時間取得
		/// </summary>
		/// <returns></returns>
		public String GetTraceTime()
		{
			String ret = _T("");

			// A zero year marks a header with no captured trace, and the localized "no trace" text
			// is returned instead of a number.
			if (0 == m_stCommonHeader.wYear)
			{
				ret = LoadString(GXW3StringID.TimeNoTrace);
			}
			else
			{
				// Clamps dwTime in the stored header itself, not only in the text, so later reads
				// also see at most 9999999. That is the same upper bound ValidCommonHeader
				// accepts. For example, 12000000 is stored and shown as "9999999 ms".
				if (9999999 < m_stCommonHeader.dwTime)
				{
					m_stCommonHeader.dwTime = 9999999;
				}

				ret = string.Format(NumberFormat.DefaultInfo, _T("{0} ms"), m_stCommonHeader.dwTime);
			}

			return ret;
		}

		/// <summary>
		/// トレース時間設定
		/// </summary>
		/// <param name="dTraceTime"></param>
		public void SetTraceTime(double dTraceTime = 0d)
		{
			// A nonzero argument is used as the time directly. Zero means "measure": the tick
			// difference from SetTraceTimer is used, or 0 if no start tick was recorded. The value
			// may still be replaced below by a time derived from the sample count.
			var calcTime = dTraceTime;

			if (calcTime == 0.0d)
			{
				if (m_dwStartTime == 0)
					calcTime = 0.0d;
				else
					calcTime = m_dwEndTime - m_dwStartTime;
			}

			UInt16 wWndType = this.GetDataType();

			if (4 == wWndType || 2 == wWndType)
			{
				// Takes the span dwEndPoint - dwFrontPoint of the first slot whose wAxis is
				// nonzero. If all four slots are empty, the span stays 0.
				UInt32 dwCurPos = 0;

				for (Int32 i = 0; i < 4; i++)
				{
                    if (m_nPlcSeries == 1)
                    {
					    if(m_lpstAxisHeadDataL.stAxisData[i].wAxis == 0)
							continue;

						dwCurPos = m_lpstAxisHeadDataL.stAxisData[i].dwEndPoint - m_lpstAxisHeadDataL.stAxisData[i].dwFrontPoint;
						break;
					}
					else
					{
						if (m_lpstAxisHeadData.stAxisData[i].wAxis == 0)
							continue;

						dwCurPos = m_lpstAxisHeadData.stAxisData[i].dwEndPoint - m_lpstAxisHeadData.stAxisData[i].dwFrontPoint;
						break;
					}
                }
				// The sample span times the sampling interval times a per-series factor gives a
				// time. For example, span 1000, interval 2 and series 0 give 1000 × 2 × 1.77 =
				// 3540.
				double dPlsTime = 0.0d;

                if (1 == m_nPlcSeries)
                {
                    dPlsTime = dwCurPos * m_lpstAxisHeadDataL.stAxisHeader.wInterval * 0.88;
                }
                else
                {
					dPlsTime = dwCurPos * m_lpstAxisHeadData.stAxisHeader.wInterval * 1.77;
				}
                    
				// The span-based time replaces the measured one unless the stop condition is
				// ST_TS_INSPECT or ST_TS_STOP and the span equals GetDataMaxSize() - 1. For
				// example, series 0 with STOP and span 8191 keeps the measured or passed time; any
				// other combination uses dPlsTime.
				if ((TraceStr.ST_TRACESTOPCOND._ST_CLR.ST_TS_INSPECT != this.GetAxisHeader().wStopCond && TraceStr.ST_TRACESTOPCOND._ST_CLR.ST_TS_STOP != this.GetAxisHeader().wStopCond) ||
					dwCurPos != (this.GetDataMaxSize() - 1))
				{
					calcTime = dPlsTime;
				}
			}
			// The cast drops the fraction, so 3540.6 is stored as 3540. GetTraceTime clamps the
			// value for display.
			m_stCommonHeader.dwTime = (UInt32)calcTime;
		}

		/// <summary>
		/// サンプリング時間取得
		/// </summary>
		/// <returns></returns>
		public String GetTraceDataTime()
		{
			String ret = _T("");

			// All six date fields zero is treated as "never captured" and shown as the dashed
			// placeholder.
			if (0 == m_stCommonHeader.wYear &&
				0 == m_stCommonHeader.wMonth &&
				0 == m_stCommonHeader.wDay &&
				0 == m_stCommonHeader.wHour &&
				0 == m_stCommonHeader.wMinute &&
				0 == m_stCommonHeader.wSecond)
			{
				ret = _T("----/--/-- --:--:--");
			}
			else
			{
				Int32 year = m_stCommonHeader.wYear;
				Int32 month = m_stCommonHeader.wMonth;
				Int32 day = m_stCommonHeader.wDay;
				Int32 hour = m_stCommonHeader.wHour;
				Int32 minute = m_stCommonHeader.wMinute;
				Int32 second = m_stCommonHeader.wSecond;

				DateTime sysTime = default(DateTime);
				// The localized DeviceDateFormat resource serves first as a composite format for
				// the six numbers and then as the output pattern. The intermediate string is
				// parsed with DateTime.TryParse; if parsing fails, the dashed placeholder is
				// returned instead of throwing.
				if (!DateTime.TryParse(string.Format(LoadString(GXW3StringID.DeviceDateFormat), year, month, day, hour, minute, second), out sysTime))
				{
					ret = _T("----/--/-- --:--:--");
					return ret;
				}

				String fmt = LoadString(GXW3StringID.DeviceDateFormat);
				ret = sysTime.Format(fmt);
			}
			return ret;
		}

		/// <summary>
		/// サンプリング時間設定
		/// </summary>
		/// <param name="lpsysTime"></param>
		public void SetTraceDataTime(DateTime lpsysTime)
		{
			// Only years 1970 to 3001 are stored. DateTime always carries a valid month, day, hour
			// and minute, so in practice only the year test rejects anything. A rejected date
			// leaves the header unchanged; seconds are stored without a check.
			if (1969 >= lpsysTime.Year || 3002 <= lpsysTime.Year ||
				0 >= lpsysTime.Month || 13 <= lpsysTime.Month ||
				0 >= lpsysTime.Day || 32 <= lpsysTime.Day ||
				0 > lpsysTime.Hour || 25 <= lpsysTime.Hour ||
				0 > lpsysTime.Minute || 61 <= lpsysTime.Minute)
			{
				return;
			}

			m_stCommonHeader.wYear = (ushort)lpsysTime.Year;
			m_stCommonHeader.wMonth = (ushort)lpsysTime.Month;
			m_stCommonHeader.wDay = (ushort)lpsysTime.Day;
			m_stCommonHeader.wHour = (ushort)lpsysTime.Hour;
			m_stCommonHeader.wMinute = (ushort)lpsysTime.Minute;
			m_stCommonHeader.wSecond = (ushort)lpsysTime.Second;
		}

		/// <summary>
		/// 軸単位に応じた文字列取得（伝送単位）
		/// </summary>
		/// <param name="wUnit"></param>
		/// <returns></returns>
		public String ConvertAxisUnitStr(UInt16 wUnit)
		{
			// Maps a transfer unit code to a speed label. An unknown code yields an empty string.
			ASSERT(wUnit == TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_MM ||
				wUnit == TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_IN ||
				wUnit == TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_DEG ||
				wUnit == TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_PLS);

			String ret = _T("");

			switch (wUnit)
			{
			case TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_MM:
				ret = "mm/min";
				break;
			case TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_IN:
				ret = "inch/min";
				break;
			case TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_DEG:
				ret = "degree/min";
				break;
			case TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_PLS:
				ret = "pulse/s";
				break;
			default:
				ASSERT( false );
				break;
			}

			return ret;
		}

		/// <summary>
		/// 軸単位に応じた文字列変換
		/// </summary>
		/// <param name="wUnit"></param>
		/// <param name="dValue"></param>
		/// <returns></returns>
		public String ConvertAxisValueStr(UInt16 wUnit, Double dValue)
		{
			ASSERT(wUnit == TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_MM ||
				wUnit == TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_IN ||
				wUnit == TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_DEG ||
				wUnit == TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_PLS);

			String ret = _T("");

			// Chooses the number of decimals per unit: 2 for mm, 3 for inch and degree, 0 for
			// pulse. An unknown unit keeps 0 and is therefore formatted like pulse.
			UInt16 wPoint = 0;

			switch (wUnit)
			{
			case TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_MM:
				wPoint = 2;
				break;
			case TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_IN:
				wPoint = 3;
				break;
			case TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_DEG:
				wPoint = 3;
				break;
			case TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_PLS:
				wPoint = 0;
				break;
			default:
				ASSERT( false );
				break;
			}

			if (wPoint == 0)
			{
				// For zero decimals the value is printed with one decimal and the last two
				// characters are dropped with Left. For example, 1234.56 becomes "1234.6" and then
				// "1234", and 12.96 becomes "13.0" and then "13", so the value is rounded to one
				// place before cutting.
				String strS = string.Format(NumberFormat.DefaultInfo, _T("{0:F1}"), dValue);
				ret = strS.Left(strS.GetLength() - 2);
			}
			else
			{
				// FORMAT_DECIMAL_VALUE already returns the finished text, for example "12.35" for
				// mm and 12.3456. The outer string.Format returns it unchanged because the text
				// contains no braces.
				ret = string.Format(NumberFormat.DefaultInfo, FORMAT_DECIMAL_VALUE(wPoint, dValue));
			}

			return ret;
		}

		/// <summary>
		/// サンプリングデータの並び替え
		/// </summary>
		public void ReArrangeAxisTraceData()
		{
		}

		/// <summary>
		/// 軸別サンプリングデータ設定
		/// </summary>
		/// <param name="lpgd2IntelliTraceData"></param>
		public void SetAxisTraceData(TraceData lpgd2IntelliTraceData)
		{
			// Copies the whole axis layout of the current series from the other instance with
			// ExtensionMethods.memcpy. The source's layout of the same name is read, so both
			// objects should be on the same series. The inactive layout here is not touched.
			ASSERT(2 == GetDataType() || 4 == GetDataType());

            if (m_nPlcSeries == 1)
            {
				ExtensionMethods.memcpy(ref m_lpstAxisHeadDataL,
					   lpgd2IntelliTraceData.m_lpstAxisHeadDataL, Marshal.SizeOf(typeof(TraceStr.ST_INTELLITRACE_AXIS_HEADDATA_L)));
			}
			else
			{
				ExtensionMethods.memcpy(ref m_lpstAxisHeadData,
					   lpgd2IntelliTraceData.m_lpstAxisHeadData, Marshal.SizeOf(typeof(TraceStr.ST_INTELLITRACE_AXIS_HEADDATA)));
			}
		}

		/// <summary>
		/// 軸別サンプリングインターフェイス取得
		/// </summary>
		/// <param name="lpstAxisIF"></param>
		public Boolean GetTraceAxisIF(ref TraceStr.ST_INTELLI_TRACE_AXIS_IF lpstAxisIF)
		{
			// Builds a fresh interface structure. Status and the start/stop request fields are
			// zeroed, and conditions and interval come from the active axis header.
			Boolean ret = true;

			lpstAxisIF = ExtensionMethods.NewStructBuffer<TraceStr.ST_INTELLI_TRACE_AXIS_IF>();

			lpstAxisIF.wStatus = 0;
			lpstAxisIF.wStartCond = this.GetAxisHeader().wStartCond;
			lpstAxisIF.wStopCond = this.GetAxisHeader().wStopCond;
			lpstAxisIF.wInterval = this.GetAxisHeader().wInterval;

            // Side effect: for series 1, any stop condition other than point trace overwrites the
            // stored trace point with GetDataMaxSize() (16384) before it is copied out.
            if (m_nPlcSeries == 1 && TraceStr.ST_TRACESTOPCOND._ST_CLR.ST_TS_POINTTRACE != lpstAxisIF.wStopCond)
            {
				this.SetAxisTracePoint(this.GetDataMaxSize());
            }
			lpstAxisIF.dwTracePoint = this.GetAxisHeader().dwTracePoint;
			lpstAxisIF.wStartReq = 0;
			lpstAxisIF.wStopReq = 0;


			// The wave-trace flag is set only for trace type 4 on series 1; otherwise it keeps the
			// value produced by NewStructBuffer.
			if (4 == m_stCommonHeader.wWndType && m_nPlcSeries == 1 )
			{
				lpstAxisIF.wWaveTraceFlg = TraceStr.ST_WAVETRACE_SETTING._ST_CLR.ST_WTS_USE;
			}

			return ret;
		}

		/// <summary>
		/// 軸別サンプリング設定インターフェイス取得
		/// </summary>
		/// <param name="nDataNo"></param>
		/// <param name="lpstAxisSettingsIF"></param>
		/// <returns></returns>
		public Boolean GetTraceSettingIF(Int32 nDataNo, ref TraceStr.ST_INTELLI_TRACE_SETTINGS_IF lpstAxisSettingsIF)
		{
			ASSERT(2 == this.GetDataType() || 4 == this.GetDataType());
			// nDataNo 4 passes this check, but GetCondAxis returns 0 for any index above 3, so the
			// returned wAxis is 0 for it.
			if (0 > nDataNo || nDataNo > 4)
			{
				ASSERT(false);
				return false;
			}

			UInt16 wDataNo = (UInt16)nDataNo;

			lpstAxisSettingsIF = ExtensionMethods.NewStructBuffer<TraceStr.ST_INTELLI_TRACE_SETTINGS_IF>();
			
			lpstAxisSettingsIF.wAxis = GetCondAxis(wDataNo);

			lpstAxisSettingsIF.wTraceType = TraceStr.ST_AXIS_SIGN._ST_CLR.ST_A_SIGN_NORMAL;
			// 軸別アドレスの保証。
			lpstAxisSettingsIF.dwFrontPoint = 0;
			lpstAxisSettingsIF.dwEndPoint = 0;
			return true;
		}

		/// <summary>
		/// 軸別サンプリング設定インターフェイス設定
		/// </summary>
		/// <param name="nDataNo"></param>
		/// <param name="lpstAxisSettingsIF"></param>
		public void SetTraceSettingIF(Int32 nDataNo, TraceStr.ST_INTELLI_TRACE_SETTINGS_IF lpstAxisSettingsIF)
		{
			ASSERT(2 == this.GetDataType() || 4 == this.GetDataType());
			ASSERT(m_nPlcSeries == 0 || m_nPlcSeries == 1);

			// After the range check, four fields of slot nDataNo in the active layout are
			// overwritten. The sample array of that slot is not changed.
			if (0 > nDataNo || nDataNo > 4)
			{
				ASSERT(false);
				return;
			}

            if (m_nPlcSeries == 1)
            {
                m_lpstAxisHeadDataL.stAxisData[nDataNo].wAxis = lpstAxisSettingsIF.wAxis;
                m_lpstAxisHeadDataL.stAxisData[nDataNo].wTraceType = lpstAxisSettingsIF.wTraceType;
                m_lpstAxisHeadDataL.stAxisData[nDataNo].dwFrontPoint = lpstAxisSettingsIF.dwFrontPoint;
                m_lpstAxisHeadDataL.stAxisData[nDataNo].dwEndPoint = lpstAxisSettingsIF.dwEndPoint;
            }
            else
            {
                m_lpstAxisHeadData.stAxisData[nDataNo].wAxis = lpstAxisSettingsIF.wAxis;
                m_lpstAxisHeadData.stAxisData[nDataNo].wTraceType = lpstAxisSettingsIF.wTraceType;
                m_lpstAxisHeadData.stAxisData[nDataNo].dwFrontPoint = lpstAxisSettingsIF.dwFrontPoint;
                m_lpstAxisHeadData.stAxisData[nDataNo].dwEndPoint = lpstAxisSettingsIF.dwEndPoint;
            }

		}

		/// <summary>
		/// 軸別サンプリングデータ取得
		/// ULONG64配列へのポインタ
		/// </summary>
		/// <param name="nDataNo">[in] 軸情報</param>
		/// <returns>Pointer..配列へのポインタ</returns>
		public Int64[] GetAxisTraceDataPtr(Int32 nDataNo)
		{
			// Returns the sample array itself rather than a copy, because arrays are reference
			// types. Writes by the caller therefore change this object's trace data, and a later
			// Initialize of the same series supplies a new array.
			ASSERT(2 == this.GetDataType() || 4 == this.GetDataType());
			if (0 > nDataNo || nDataNo > 4)
			{
				ASSERT( false );
				return null;
			}

			Int64[] ret = null;
            if (m_nPlcSeries == 1)
            {
                ret = m_lpstAxisHeadDataL.stAxisData[nDataNo].n64TraceData;
            }
            else
            {
                ret = m_lpstAxisHeadData.stAxisData[nDataNo].n64TraceData;
            }
			return ret;
		}

		/// <summary>
		/// サンプリング開始トリガー文字列取得
		/// </summary>
		/// <param name="bUseComboBox">ComboBox用文字列で取得する場合はtrue</param>
		/// <param name="wStartCond">文字列を取得したい開始トリガーの設定値</param>
		/// <returns></returns>
		public String GetAxisStartCond(Boolean bUseComboBox = false, UInt16 wStartCond = 0xffff)
		{
			// 0xffff means "use the start condition currently in the header". The table is
			// searched by wSetting, and a value with no entry returns an empty string.
			ASSERT (2 == this.GetDataType() || 4 == this.GetDataType());
			ASSERT(m_nPlcSeries == 0 || m_nPlcSeries == 1);

			String ret = _T("");
			if (0xffff == wStartCond)
			{
				wStartCond = this.GetAxisHeader().wStartCond;			
			}
			for (Int32 i = 0; i < m_stStartCondTextID.Length; i++)
			{
				if (wStartCond == m_stStartCondTextID[i].wSetting)
				{
					ret = LoadString(m_stStartCondTextID[i].dwSelectTextID);
					// ComboBox用文字列の場合はスタート/ストップ条件テキストを追加
					if (bUseComboBox)
					{
						String buf = _T("");
						buf = LoadString(m_stStartCondTextID[i].dwAdditionalTextID);

						// The combo-box form appends a tab, the additional text and a terminating
						// "|". For example, main text A and additional text B become "A\tB|".
						ret += "\t";
						ret += buf;
						ret += "|";
					}

					break;
				}
			}
			return ret;
		}

		/// <summary>
		/// サンプリング開始トリガー文字列取得
		/// </summary>
		/// <returns></returns>
		public String GetAxisStartCondCombo()
		{
			// Concatenates the combo-box entry of every start-condition table row in table order.
			// The position of an entry in this string is the index that SetAxisStartCond later
			// parses back.
			ASSERT(2 == this.GetDataType() || 4 == this.GetDataType());

			String ret = _T("");
			for (Int32 i = 0; i < m_stStartCondTextID.Length; i++)
			{
				ret += GetAxisStartCond(true, m_stStartCondTextID[i].wSetting);
			}
			return ret;
		}

		/// <summary>
		/// 現在の開始トリガー表記文字列取得
		/// </summary>
		/// <returns></returns>
		public String GetAxisStartCondActive()
		{
			_T("");
			// Text of the current start condition in plain form, without the tab and "|" suffix.
			return GetAxisStartCond(false, GetAxisHeader().wStartCond);
		}

		/// <summary>
		/// サンプリング開始トリガー文字列設定
		/// </summary>
		/// <param name="szStartCond"></param>
		public void SetAxisStartCond(String szStartCond)
		{
			ASSERT(2 == this.GetDataType() || 4 == this.GetDataType());
			ASSERT(m_nPlcSeries == 0 || m_nPlcSeries == 1);

			Int32 index = 0;
			// A string that is not an integer makes TryParse return 0, which selects the first
			// table row. An index outside the two-row table throws IndexOutOfRangeException.
			Int32.TryParse(szStartCond, out index);

            if (m_nPlcSeries == 1)
            {
                m_lpstAxisHeadDataL.stAxisHeader.wStartCond = m_stStartCondTextID[index].wSetting;
            }
            else
            {
                m_lpstAxisHeadData.stAxisHeader.wStartCond = m_stStartCondTextID[index].wSetting;
            }
		}

		/// <summary>
		/// サンプリングストップトリガー文字列取得
		/// </summary>
		/// <param name="bUseComboBox">ComboBox用文字列で取得する場合はtrue</param>
		/// <param name="wStopCond">文字列を取得したいストップトリガーの設定値</param>
		/// <returns></returns>
		public String GetAxisStopCond(Boolean bUseComboBox, UInt16 wStopCond)
		{
			ASSERT(2 == this.GetDataType() || 4 == this.GetDataType());
			ASSERT(m_nPlcSeries == 0 || m_nPlcSeries == 1);

			String ret = _T("");
			// Side effect: 0xffff first writes a default stop condition into the active header
			// (ST_TS_POINTTRACE for series 1, ST_TS_TRIGGER otherwise) and then reads it back for
			// the lookup.
			if (0xffff == wStopCond)
			{
				if (m_nPlcSeries == 1)
				{
					this.m_lpstAxisHeadDataL.stAxisHeader.wStopCond = TraceStr.ST_TRACESTOPCOND._ST_CLR.ST_TS_POINTTRACE;
				}
				else
				{
					this.m_lpstAxisHeadData.stAxisHeader.wStopCond = TraceStr.ST_TRACESTOPCOND._ST_CLR.ST_TS_TRIGGER;
				}
				wStopCond = GetAxisHeader().wStopCond;
			}
            // Same lookup as for start conditions. A stop value without a table row, such as
            // ST_TS_NOTHING, yields an empty string.
            for (Int32 i = 0; i < m_stStoptCondTextID.Length; i++)
            {
                if (wStopCond == m_stStoptCondTextID[i].wSetting)
                {
                    ret = LoadString(m_stStoptCondTextID[i].dwSelectTextID);
                    // ComboBox用文字列の場合はスタート/ストップ条件テキストを追加
                    if (bUseComboBox)
                    {
                        String buf = _T("");
                        buf = LoadString(m_stStoptCondTextID[i].dwAdditionalTextID);

                        ret += "\t";
                        ret += buf;
                        ret += "|";
                    }
                    break;
                }
            }
			return ret;
		}

		/// <summary>
		/// サンプリングストップトリガー文字列取得
		/// </summary>
		/// <returns></returns>
		public String GetAxisStopCondCombo()
		{
			// Builds the four stop-condition combo entries in table order; each position is the
			// index SetAxisStopCond expects.
			ASSERT(2 == this.GetDataType() || 4 == this.GetDataType());

			String ret = _T("");
			for (Int32 i = 0; i < m_stStoptCondTextID.Length; i++)
			{
				ret += GetAxisStopCond(true, m_stStoptCondTextID[i].wSetting);
			}
			return ret;
		}

		/// <summary>
		/// 現在のストップトリガー表記文字列取得
		/// </summary>
		/// <returns></returns>
		public String GetAxisStopCondActive()
		{
			_T("");
			// After Initialize the stop condition is ST_TS_NOTHING, which has no table row, so
			// this returns an empty string until a stop condition is set.
			return GetAxisStopCond(false, GetAxisHeader().wStopCond);
		}

		/// <summary>
		/// サンプリングストップトリガー文字列設定
		/// </summary>
		/// <param name="szStopCond"></param>
		public void SetAxisStopCond(String szStopCond)
		{
			ASSERT(2 == GetDataType() || 4 == GetDataType());
			ASSERT(m_nPlcSeries == 0 || m_nPlcSeries == 1);

			_T("");
			Int32 index = 0;
			// As with start conditions, unparsable text selects row 0, and an index above 3 throws
			// IndexOutOfRangeException.
			Int32.TryParse(szStopCond, out index);

            if (m_nPlcSeries == 1)
            {
                m_lpstAxisHeadDataL.stAxisHeader.wStopCond = m_stStoptCondTextID[index].wSetting;
            }
            else
            {
                m_lpstAxisHeadData.stAxisHeader.wStopCond = m_stStoptCondTextID[index].wSetting;
            }
		}

		/// <summary>
		/// トレース点数クラスネームを取得
		/// </summary>
		/// <returns></returns>
		public Boolean IsTracePoint()
		{
			Boolean ret = false;
			// True only when the active header's stop condition is ST_TS_POINTTRACE, the only
			// condition that IsStopCond checks against a trace-point count.
			if (TraceStr.ST_TRACESTOPCOND._ST_CLR.ST_TS_POINTTRACE == this.GetAxisHeader().wStopCond)
			{
				ret = true;
			}

			return ret;
		}
		
		/// <summary>
		/// サンプリング周期取得
		/// </summary>
		/// <returns></returns>
		public UInt16 GetAxisInterval()
		{
			ASSERT(2 == this.GetDataType() || 4 == this.GetDataType());
			ASSERT(m_nPlcSeries == 0 || m_nPlcSeries == 1);
			// Reads the interval from whichever layout m_nPlcSeries selects.
			return GetAxisHeader().wInterval;
		}
		
		/// <summary>
		/// サンプリング周期設定
		/// </summary>
		/// <returns></returns>
		public void SetAxisInterval(UInt16 wInterval)
		{
			ASSERT(2 == this.GetDataType() || 4 == this.GetDataType());
			ASSERT(m_nPlcSeries == 0 || m_nPlcSeries == 1);

            if (m_nPlcSeries == 1)
            {
                // Stores the interval without a range check; IsTraceInterval holds the allowed
                // range and is applied only during validation.
                m_lpstAxisHeadDataL.stAxisHeader.wInterval = wInterval;
            }
            else
            {
                m_lpstAxisHeadData.stAxisHeader.wInterval = wInterval;
            }
		}

		/// <summary>
		/// トレース点数取得
		/// </summary>
		/// <returns></returns>
		public UInt32 GetAxisTracePoint()
		{
			ASSERT(2 == this.GetDataType() || 4 == this.GetDataType());
			ASSERT(m_nPlcSeries == 0 || m_nPlcSeries == 1);
			// Returns the trace-point count of the active header. GetTraceAxisIF may already have
			// replaced it with GetDataMaxSize().
			return GetAxisHeader().dwTracePoint;
		}
		
		/// <summary>
		/// トレース点数設定
		/// </summary>
		/// <returns></returns>
		public void SetAxisTracePoint(UInt32 dwTracePoint)
		{
			ASSERT(2 == this.GetDataType() || 4 == this.GetDataType());
			ASSERT(m_nPlcSeries == 0 || m_nPlcSeries == 1);

            if (m_nPlcSeries == 1)
            {
                // Stores the count without a check; IsStopCond requires 1 to GetDataMaxSize() only
                // when the stop condition is point trace.
                m_lpstAxisHeadDataL.stAxisHeader.dwTracePoint = dwTracePoint;
            }
            else
            {
                m_lpstAxisHeadData.stAxisHeader.dwTracePoint = dwTracePoint;
            }
		}

		/// <summary>
		/// トレースデータ取得
		/// </summary>
		/// <param name="n64Data">[ref] サンプリングデータ配列</param>
		/// <returns>取得成功 true ／ データ空 false</returns>
		public Boolean GetTraceData(Int32 nDataNo, ref List<Int64> n64Data)
		{
			ASSERT(2 == this.GetDataType() || 4 == this.GetDataType());
			Boolean ret = false;

			// The list is emptied first, so a false result always comes with an empty list.
			n64Data.RemoveAll();  // 明示的に全消し
			Int32 count = 0;
            if (m_nPlcSeries == 1)
            {
				count = (Int32)(m_lpstAxisHeadDataL.stAxisData[nDataNo].dwEndPoint - m_lpstAxisHeadDataL.stAxisData[nDataNo].dwFrontPoint);
            }
            else
            {
				count = (Int32)(m_lpstAxisHeadData.stAxisData[nDataNo].dwEndPoint - m_lpstAxisHeadData.stAxisData[nDataNo].dwFrontPoint);
			}
			
			// The count is the span between end and front points. Samples are read from index 0,
			// not from dwFrontPoint, and the loop is inclusive, so front 100 and end 199 give 100
			// values, indexes 0 to 99. Clamping to GetDataMaxSize() - 1 keeps the read inside the
			// buffer.
			if (count >= (Int32)GetDataMaxSize())
			{
				count = (Int32)GetDataMaxSize() - 1;
			}

			// If end is below front, the unsigned subtraction wraps and the cast to Int32 makes it
			// negative. For example, front 5 and end 3 give -2, so no data is returned and the
			// result is false.
			if (0 <= count)
			{
				for (Int32 i = 0; i <= count; i++)
				{
                    if (m_nPlcSeries == 1)
                    {
                        n64Data.Add(m_lpstAxisHeadDataL.stAxisData[nDataNo].n64TraceData[i]);
                    }
                    else
                    {
					    n64Data.Add(m_lpstAxisHeadData.stAxisData[nDataNo].n64TraceData[i]);
                    }
				}
				ret = true;
			}
			return ret;
		}

		/// <summary>
		/// トレースデータ取得(累積)
		/// </summary>
		/// <param name="n64Data">[ref] サンプリングデータ配列</param>
		/// <returns>取得成功 true ／ データ空 false</returns>
		public Boolean GetAccumTraceData(Int32 nDataNo, ref List<Int64> n64Data)
		{
			ASSERT(2 == this.GetDataType() || 4 == this.GetDataType());
			Boolean ret = false;

            Int64 tmp = 0;
            // The clamp bounds are the Int32 range multiplied by 3375: max = 7,247,757,308,625 and
            // min = -7,247,757,312,000. AddCurselUnit divides by the same 3375, which maps these
            // bounds back to the Int32 range.
            Int64 max = int.MaxValue;
            Int64 min = -int.MaxValue;
            min--;
            max *= 3375L;
            min *= 3375L;
            n64Data.RemoveAll();		// 明示的に全消し
			Int32 count = 0;
			if (m_nPlcSeries == 1)
			{
				count = (Int32)(m_lpstAxisHeadDataL.stAxisData[nDataNo].dwEndPoint - m_lpstAxisHeadDataL.stAxisData[nDataNo].dwFrontPoint);
			}
			else
			{
				count = (Int32)(m_lpstAxisHeadData.stAxisData[nDataNo].dwEndPoint - m_lpstAxisHeadData.stAxisData[nDataNo].dwFrontPoint);
			}

			// Count and clamping work as in GetTraceData: the inclusive loop reads indexes 0 to
			// count from the start of the array.
			if (count >= (Int32)GetDataMaxSize())
			{
				count = (Int32)GetDataMaxSize() - 1;
			}

			if (0 <= count)
			{
				for (Int32 i = 0; i <= count; i++)
				{
                    if (m_nPlcSeries == 1)
                    {
                        tmp += m_lpstAxisHeadDataL.stAxisData[nDataNo].n64TraceData[i];
                    }
                    else
                    {
					    tmp += m_lpstAxisHeadData.stAxisData[nDataNo].n64TraceData[i];
                    }

                    // The running sum is clamped after each addition, so once it saturates, later
                    // samples are added to the bound rather than to the true total.
                    if (max < tmp)
                    {
                        tmp = max;
                    }
                    else if (min > tmp)
                    {
                        tmp = min;
                    }
                    // Each output is a prefix sum of the raw samples: inputs 5, -2, 7 give 5, 3,
                    // 10.
                    n64Data.Add(tmp);
				}
				ret = true;
			}

			return ret;
		}

		/// <summary>
		/// トレース条件軸取得
		/// </summary>
		/// <param name="wDataNo"></param>
		/// <returns>
		/// ＜＜0HAからの設定＞＞
		///	トレース条件軸
		///	0:条件。不要
		///	x1:X1
		///	x2:X2
		///	y1:Y1
		///	y2:Y2
		///	＜＜検出あり(3進数モードのみ)＞＞
		///	x1_dt:X1_DT
		///	x2_dt:X2_DT
		///	y1_dt:Y1_DT
		///	y2_dt:Y2_DT
		///	＜＜頂点検出＞＞
		///	x1_ct:X1_CT
		///	x2_ct:X2_CT
		///	y1_ct:Y1_CT
		///	y2_ct:Y2_CT
		/// </returns>
		public UInt16 GetCondAxis(UInt16 wDataNo)
		{
			ASSERT(m_nPlcSeries == 0 || m_nPlcSeries == 1);

			// wDataNo is unsigned, so only the upper test can fail. Indexes above 3 return 0, the
			// same value as an unused slot.
			if (0 > wDataNo || 3 < wDataNo)
			{
				return 0;
			}

			UInt16 ret = 0;
            if (m_nPlcSeries == 1)
            {
                ret = m_lpstAxisHeadDataL.stAxisData[(Int32)wDataNo].wAxis;
            }
            else
            {
                ret = m_lpstAxisHeadData.stAxisData[(Int32)wDataNo].wAxis;
            }
			return ret;
		}
		
		/// <summary>
		/// サンプリングデータ設定
		/// </summary>
		/// <param name="lpgd2IntelliTraceData"></param>
		/// <returns></returns>
		public UInt32 SetTraceData(TraceData lpgd2IntelliTraceData)
		{
			// Trace data is copied only when both objects report the same type and it is 2 or 4.
			// The result is SUCCESS even when nothing was copied.
			ASSERT(lpgd2IntelliTraceData != null);

			UInt32 ret = SUCCESS;
			UInt16 wIType = this.GetDataType();
			if (wIType == lpgd2IntelliTraceData.GetDataType())
			{
				if (wIType == 2 || wIType == 4)
				{
					this.SetAxisTraceData(lpgd2IntelliTraceData);
				}
				else
				{
					ASSERT(false);
				}
			}
			else
			{
				ASSERT( false );
			}

			return ret;
		}

		/// <summary>
		/// トレース軸数を取得
		/// </summary>
		/// <returns></returns>
		public Int32 GetPUnitAxisNum()
		{
			ASSERT(2 == GetDataType() || 4 == GetDataType());
			UInt16 wCode = 0;
			UInt16 wExCode = 0;
			Int32 nAxisNum = 0;

			// PUnitからプロパーコードを取得して、軸数を算出している
			this.GetProperCode(ref wCode, ref wExCode);

			// Maps six specific unit codes to 1, 2 or 4 axes. Any other code, including 0 for an
			// empty header, gives 0 axes.
			if (36932 == wCode || 36928 == wCode)
			{
				nAxisNum = 1;
			}
			else if (36933 == wCode || 36929 == wCode)
			{
				nAxisNum = 2;
			}
			else if (36935 == wCode || 36931 == wCode)
			{
				nAxisNum = 4;
			}

			return nAxisNum;
		}

		/// <summary>
		/// 共通ヘッダーデータ取得
		/// </summary>
		/// <returns></returns>
		public TraceStr.ST_INTELLITRACE_COMMONHEADER GetCommonHeader()
		{
			// Callers read the shared common header through this; SetCommonHeader is the way to
			// replace it.
			return m_stCommonHeader;
		}

		/// <summary>
		/// 共通ヘッダーデータ設定
		/// </summary>
		/// <param name="lpCommonHeader"></param>
		public void SetCommonHeader(TraceStr.ST_INTELLITRACE_COMMONHEADER lpCommonHeader)
		{
			// A header whose wWndType differs from the current type is silently ignored, so
			// Initialize must set the type before a loaded header can be applied.
			if (lpCommonHeader.wWndType != this.GetDataType())
			{
				return;
			}

			ExtensionMethods.memcpy(ref m_stCommonHeader, lpCommonHeader, Marshal.SizeOf(typeof(TraceStr.ST_INTELLITRACE_COMMONHEADER)));
		}
		
		/// <summary>
		/// 共通ヘッダーデータ確認
		/// </summary>
		/// <param name="lpCommonHeader"></param>
		/// <returns></returns>
		public UInt32 ValidCommonHeader(TraceStr.ST_INTELLITRACE_COMMONHEADER lpCommonHeader)
		{
			UInt32 ret = (UInt32)TraceStr.ST_ERROR_NO._ST_CLR.ST_NO_ERROR;
			// The type must equal the current type or be ST_GT_NONE; ST_GT_NONE is then replaced
			// by the current type on the parameter before the remaining checks.
			UInt16 wWndType = this.GetDataType();

			// トレース種別の確認(ヘッダとPMD)
			// ワーク版の場合、４Pの実装がないので、２軸と３軸のみが対象
			if (wWndType != lpCommonHeader.wWndType &&
				TraceStr.ST_GRAPHTYPE._ST_CLR.ST_GT_NONE != lpCommonHeader.wWndType)
			{
				ret = PROCESS_CANCEL;
			}
			else
			{
				// トレースヘッダ情報をすべて読み込んでいないと判定し、PMDにトレース種類を上書きし、処理を続ける
				if (TraceStr.ST_GRAPHTYPE._ST_CLR.ST_GT_NONE == lpCommonHeader.wWndType)
				{
					lpCommonHeader.wWndType = wWndType;
				}

				// バージョンの確認(ヘッダのみ)
				if (lpCommonHeader.wVersion != 0)
				{
					ret = PROCESS_CANCEL;
				}

				// ユニットコード取得(ヘッダのみ)
				else if (lpCommonHeader.wUnitCode == 0xffff)
				{
					ret = PROCESS_CANCEL;
				}
				
				// ユニットアドレスチェック(ヘッダのみ)
				else if ((lpCommonHeader.wUnitAddress % 16) != 0)
				{
					ret = PROCESS_CANCEL;
				}

				// 取込まれていない場合、日時はすべて0
				else if (lpCommonHeader.wUnitCode == 0)
				{
					if (!(0 == lpCommonHeader.wYear &&
						0 == lpCommonHeader.wMonth &&
						0 == lpCommonHeader.wDay &&
						0 == lpCommonHeader.wHour &&
						0 == lpCommonHeader.wMinute &&
						0 == lpCommonHeader.wSecond))
					{
						ret = PROCESS_CANCEL;
					}
				}
				
				// 取込まれている場合のみチェック
				// 年(ヘッダのみ)
				else
				{
					// Windowsがサポートしている日付に直す
					// DateTimeのメンバで必要なものをピックアップして
					// 処理を行いたいので、Convertは使用しない

					Int32 year = lpCommonHeader.wYear;
					Int32 month = lpCommonHeader.wMonth;
					Int32 day = lpCommonHeader.wDay;
					Int32 hour = lpCommonHeader.wHour;
					Int32 minute = lpCommonHeader.wMinute;
					Int32 second = lpCommonHeader.wSecond;

					DateTime dt = default(DateTime);
					Boolean bValidDate = true;
					try
					{
						// new DateTime throws for impossible dates such as day 30 of month 2 or
						// month 0; the catch turns that into a rejection. The ToString and
						// TryParse round trip must also succeed under the current culture.
						dt = new DateTime(year, month, day, hour, minute, second);
					}
					catch (System.Exception)
					{
						bValidDate = false;
					}

					DateTime sysTime;
					if (!bValidDate || !DateTime.TryParse(dt.ToString(), out sysTime))
					{
						ret = PROCESS_CANCEL;
					}
				}

				// Slot and time are checked only when everything before passed: slot up to 63 and
				// dwTime up to 9999999, the same bound GetTraceTime clamps to.
				if (ret == (UInt32)TraceStr.ST_ERROR_NO._ST_CLR.ST_NO_ERROR)
				{
					// スロットポジション(ヘッダのみ)
					if (0 > lpCommonHeader.wSlotNo || 63 < lpCommonHeader.wSlotNo)
					{
						ret = PROCESS_CANCEL;
					}
				
					// サンプリング時間(ヘッダのみ)
					else if (0 > lpCommonHeader.dwTime || 9999999 < lpCommonHeader.dwTime)
					{
						ret = PROCESS_CANCEL;
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// 軸別ヘッダーデータ取得
		/// </summary>
		/// <returns></returns>
		public TraceStr.ST_INTELLITRACE_AXIS_HEADDATA GetAxisHeadData()
		{
			ASSERT(2 == GetDataType() || 4 == GetDataType());
			
			// Always returns the series-0 layout, whatever m_nPlcSeries is; GetAxisHeadDataL
			// serves series 1.
			return m_lpstAxisHeadData;
		}

		/// <summary>
		/// 軸別ヘッダーデータ設定
		/// </summary>
		/// <param name="lpAxisHeadData"></param>
		/// <returns></returns>
		public UInt32 SetAxisHeadData(TraceStr.ST_INTELLITRACE_AXIS_HEADDATA lpAxisHeadData)
		{
			ASSERT(2 == GetDataType() || 4 == GetDataType());

			Int32 ret = (Int32)TraceStr.ST_ERROR_NO._ST_CLR.ST_NO_ERROR;

			// Replaces the series-0 layout with the given one through ExtensionMethods.memcpy and
			// returns ST_NO_ERROR.
			ExtensionMethods.memcpy(ref m_lpstAxisHeadData, lpAxisHeadData, Marshal.SizeOf(typeof(TraceStr.ST_INTELLITRACE_AXIS_HEADDATA)));

			return (UInt32)ret;
		}

		/// <summary>
		/// 軸別ヘッダーデータ確認
		/// </summary>
		/// <param name="lpAxisHeadData"></param>
		/// <returns></returns>
		public UInt32 ValidAxisHeadData(TraceStr.ST_INTELLITRACE_AXIS_HEADDATA lpAxisHeadData)
		{
			// Interval, start condition and stop condition are checked as one chain. The later
			// loops run anyway, and because they only ever set PROCESS_CANCEL and never clear it,
			// the result is ST_NO_ERROR only if every check passes.
			UInt32 ret = (UInt32)TraceStr.ST_ERROR_NO._ST_CLR.ST_NO_ERROR;

			// トレース共通
			// サンプリング周期
			if (!IsTraceInterval(lpAxisHeadData.stAxisHeader.wInterval))
			{
				ret = PROCESS_CANCEL;
			}
				
			// サンプリング開始条件
			else if (!IsStartCond(lpAxisHeadData.stAxisHeader.wStartCond))
			{
				ret = PROCESS_CANCEL;				
			}
				
			// ストップ条件
			else if (!IsStopCond(lpAxisHeadData.stAxisHeader.wStopCond, lpAxisHeadData.stAxisHeader.dwTracePoint))
			{
				ret = PROCESS_CANCEL;
			}

			// 座標毎の確認
			for (Int32 i = 0; i < 4; i++)
			{
				// トレース先頭位置
				if (lpAxisHeadData.stAxisData[i].wAxis != TraceStr.ST_U3E_WAVE_TRACE_SETTING.ST_WAVE_AXIS_UNDEF)
				{
					// For each defined axis, front and end points must not exceed GetDataMaxSize()
					// (equal is allowed) and front must not be past end. Pulses per revolution and
					// movement per revolution must be nonzero because GetVertexUnit divides by
					// their ratio.
					if (this.GetDataMaxSize() < lpAxisHeadData.stAxisData[i].dwFrontPoint ||
						0 > lpAxisHeadData.stAxisData[i].dwFrontPoint)
					{
						ret = PROCESS_CANCEL;
						break;
					}
						
					// トレース終了位置
					if (GetDataMaxSize() < lpAxisHeadData.stAxisData[i].dwEndPoint ||
						0 > lpAxisHeadData.stAxisData[i].dwEndPoint)
					{
						ret = PROCESS_CANCEL;
						break;
					}

					// トレースする必要があるのに、終了位置が、開始位置以上。
					if (lpAxisHeadData.stAxisData[i].wAxis != TraceStr.ST_U3E_WAVE_TRACE_SETTING.ST_WAVE_AXIS_UNDEF &&
						lpAxisHeadData.stAxisData[i].dwFrontPoint > lpAxisHeadData.stAxisData[i].dwEndPoint)
					{
						ret = PROCESS_CANCEL;
						break;
					}
						
					// 軸毎パラメータのチェック
					// パルス / 回転 ...0を設定不可
					if (lpAxisHeadData.stAxisData[i].wRevPls == 0)
					{
						ret = PROCESS_CANCEL;
						break;
					}
						
					// 移動量 / 回転 ...0を設定不可
					else if (lpAxisHeadData.stAxisData[i].wRevMove == 0)
					{
						ret = PROCESS_CANCEL;
						break;
					}
				}
			}
				
			// 並び順の確認

			// XYの並ぶ順番
			if (2 == GetDataType())
			{
				// For type 2, slots (0,1) and (2,3) form pairs. A pair passes if both are
				// undefined or if both are defined with different axes. For example, 1,2,0,0
				// passes, 1,0,0,0 fails because one side is missing, and 1,1,0,0 fails because the
				// axis is repeated.
				for (Int32 i = 0; i < 2; i++)
				{
					if (lpAxisHeadData.stAxisData[i * 2].wAxis == lpAxisHeadData.stAxisData[(i * 2) + 1].wAxis)
					{
						if (lpAxisHeadData.stAxisData[i * 2].wAxis == TraceStr.ST_U3E_WAVE_TRACE_SETTING.ST_WAVE_AXIS_UNDEF)
						{
							continue;
						}

						ret = PROCESS_CANCEL;
						break;
					}
					else if (lpAxisHeadData.stAxisData[i * 2].wAxis == TraceStr.ST_U3E_WAVE_TRACE_SETTING.ST_WAVE_AXIS_UNDEF ||
						lpAxisHeadData.stAxisData[i * 2 + 1].wAxis == TraceStr.ST_U3E_WAVE_TRACE_SETTING.ST_WAVE_AXIS_UNDEF)
					{
						ret = PROCESS_CANCEL;
						break;
					}
				}
			}

			// ユーザ軸名チェック
			if (2 == GetDataType())
			{
				// A defined axis may not appear twice within a pair. This test runs even if the
				// pairing loop above has already stopped at a failure.
				if (lpAxisHeadData.stAxisData[0].wAxis != TraceStr.ST_U3E_WAVE_TRACE_SETTING.ST_WAVE_AXIS_UNDEF &&
					lpAxisHeadData.stAxisData[0].wAxis == lpAxisHeadData.stAxisData[1].wAxis)
				{
					ret = PROCESS_CANCEL;
				}
				if (lpAxisHeadData.stAxisData[2].wAxis != TraceStr.ST_U3E_WAVE_TRACE_SETTING.ST_WAVE_AXIS_UNDEF &&
					lpAxisHeadData.stAxisData[2].wAxis == lpAxisHeadData.stAxisData[3].wAxis)
				{
					ret = PROCESS_CANCEL;
				}
			}

			// 軸別サインのチェック
			for (Int32 i = 0; i < 4; i++)
			{
				// ユーザ軸名チェック
				if (TraceStr.ST_U3E_WAVE_TRACE_SETTING.ST_WAVE_AXIS_UNDEF > lpAxisHeadData.stAxisData[i].wAxis ||
					lpAxisHeadData.stAxisData[i].wAxis > TraceStr.ST_U3E_WAVE_TRACE_SETTING.ST_WAVE_AXIS_MAX)
				{
					// Every slot, defined or not, must hold an axis code between
					// ST_WAVE_AXIS_UNDEF and ST_WAVE_AXIS_MAX. Every defined axis must use the
					// normal sign.
					ret = PROCESS_CANCEL;
					break;
				}

				// 常に正方向
				if (lpAxisHeadData.stAxisData[i].wAxis != TraceStr.ST_U3E_WAVE_TRACE_SETTING.ST_WAVE_AXIS_UNDEF &&
					lpAxisHeadData.stAxisData[i].wTraceType != TraceStr.ST_AXIS_SIGN._ST_CLR.ST_A_SIGN_NORMAL)
				{
					ret = PROCESS_CANCEL;
					break;
				}
			}
			return ret;
		}

		/// <summary>
		/// 頂点、移動量取得
		/// </summary>
		/// <param name="iDataCount"></param>
		/// <param name="i64Vertex"></param>
		/// <param name="szVertex"></param>
		/// <param name="szVertexP"></param>
		/// <returns></returns>
		public uint GetVertexUnit(Int32 iDataCount, Int64 i64Vertex, ref String szVertex, ref String szVertexP)
		{
			// Reads the per-axis conversion parameters of slot iDataCount from the active layout;
			// the index is not range-checked here.
			ASSERT(0 < iDataCount || 4 > iDataCount);

			uint ret = SUCCESS;		// SUCCESS固定
			double mPlsPos = 0.0;
			double dRevMove = 0.0;
			UInt16 wRevPls = 0;
			UInt16 wUnit = 0;
			UInt16 wUniMagni = 0;
			if (m_nPlcSeries == 1)
			{
				dRevMove = m_lpstAxisHeadDataL.stAxisData[iDataCount].wRevMove;
				wRevPls = m_lpstAxisHeadDataL.stAxisData[iDataCount].wRevPls;
				wUnit = m_lpstAxisHeadDataL.stAxisData[iDataCount].wUnit;
				wUniMagni = m_lpstAxisHeadDataL.stAxisData[iDataCount].wUniMagni;
			}
			else
			{
				dRevMove = m_lpstAxisHeadData.stAxisData[iDataCount].wRevMove;
				wRevPls = m_lpstAxisHeadData.stAxisData[iDataCount].wRevPls;
				wUnit = m_lpstAxisHeadData.stAxisData[iDataCount].wUnit;
				wUniMagni = m_lpstAxisHeadData.stAxisData[iDataCount].wUniMagni;
			}

			// 規定多値が0の場合は1とする
			if (0 == wUniMagni)
			{
				// A multiplier of 0 is treated as 1, so it can never zero the divisor in the pulse
				// ratio below.
				wUniMagni = 1;
			}

			// 軸毎頂点を装置値へ変更
			mPlsPos = ConvertToFullCover(wUnit, i64Vertex);
			
			// 頂点値
			String sz = _T("");
			// The first output is the converted value with its speed unit, for example "12.35
			// [mm/min]".
			sz = ConvertAxisUnitStr(wUnit);
			String szUnit0 = ConvertAxisValueStr(wUnit, mPlsPos);

			szVertex = string.Format(NumberFormat.DefaultInfo, _T("{0} [{1}]"), szUnit0, sz);

			// パルス値
			Double mPlsPosP = 0.0;

			// The ratio is pulses per unit of travel: 4000 pulses per revolution, movement 2000
			// and multiplier 1 give 2.0. The division is done in double, so a zero movement gives
			// infinity rather than an exception; ValidAxisHeadData rejects zero movement.
			mPlsPosP = wRevPls / (dRevMove * wUniMagni);	// パルス/回転 ÷ (移動量/回転 × 規定多値)	[パルス/mm, パルス/inch, パルス/°]の倍率を求める。

			// Cases use the raw unit codes 0 to 3. For code 0, a value of 12 with ratio 2 gives 12
			// × 100 / 60 × 2 = 40, then 400 after dividing by 0.1. Code 3 only multiplies by the
			// ratio. Any other code leaves the value unscaled.
			switch (wUnit){
			case 0:
				// mm をμmに直す
				mPlsPos = mPlsPos * 100 / 60 * mPlsPosP;
				mPlsPos /= 0.1;
				break;

			case 1:
			case 2:
				mPlsPos = mPlsPos * 100 / 60 * mPlsPosP;
				mPlsPos /= 0.00001;
				break;
			
			case 3:
				mPlsPos *= mPlsPosP;
				break;
			default:
				ASSERT( false );
				break;
			}

			// Rounds half up before the cast: 399.5 becomes 400 and -2.5 becomes -2. The pulse
			// text always uses the "[pulse/s]" suffix.
			mPlsPos = Math.Floor(mPlsPos + 0.5);
			szVertexP = string.Format(NumberFormat.DefaultInfo, _T("{0} [pulse/s]"), (Int32)mPlsPos);
			return ret;
		}

		/// <summary>
		/// 現地軸単位取得
		/// </summary>
		/// <param name="iDataCount"></param>
		/// <param name="i64Vertex"></param>
		/// <param name="szVertex"></param>
		/// <returns></returns>
		public uint AddCurselUnit(Int32 iDataCount, Int64 i64Vertex, ref String szVertex)
		{
			ASSERT(0 < iDataCount || 4 > iDataCount);
			uint ret = SUCCESS;
			Double fPlsPos = 0.0;
			String szUnit = _T("");
			String szUnit0 = _T("");
			UInt16 wUnit = 0;
			if (m_nPlcSeries == 1)
			{
				wUnit = m_lpstAxisHeadDataL.stAxisData[iDataCount].wUnit;
			}
			else
			{
				wUnit = m_lpstAxisHeadData.stAxisData[iDataCount].wUnit;
			}

			// Type 4 shows speed units using ConvertToFullCover. Other types show locus units
			// after dividing by 3375 in Int64 arithmetic, which truncates before the conversion to
			// double: 10000 / 3375 gives 2, not 2.96.
			UInt16 wIType = GetDataType();
			if (4 == wIType)
			{
				szUnit = ConvertAxisUnitStr(wUnit);
				fPlsPos = ConvertToFullCover(wUnit, i64Vertex);
				szUnit0 = ConvertAxisValueStr(wUnit, fPlsPos);
			}
			else
			{
				szUnit = ConvertLocusUnitStr(wUnit);
				fPlsPos = i64Vertex / 3375L;
				szUnit0 = ConvertLocusValueStr(wUnit, fPlsPos);
				
			}

			szVertex = string.Format(NumberFormat.DefaultInfo, _T("{0} [{1}]"), szUnit0, szUnit);
			
			return ret;
		}

		/// <summary>
		/// 全閉単位から現地単位へ換算
		/// </summary>
		/// <param name="wUnit"></param>
		/// <param name="i64Vertex"></param>
		/// <returns></returns>
		public Double ConvertToFullCover(UInt16 wUnit, Int64 i64Vertex)
		{
			// Ｑ型は、4倍
			// L型の場合、1/2となる
			Double fFval = 0.0;
			Double fRet = 0.0;
			
			// 動作量↓
			String szUnitName = _T("");
			szUnitName = GetUnitName();
			// The divisor depends on the unit name: two specific names use 6 for pulse and 10 for
			// other units, and every other name uses 3 and 5. For example, an mm value of 1000 on
			// another unit gives 1000 / 5 × 0.01 = 2.0.
			if("QD75P4" == szUnitName ||
				"QD75D4" == szUnitName)
			{
				if (TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_PLS == wUnit)
				{
					fFval = 6.0;
				}
				else
				{
					fFval = 10.0;
				}
			}
			else if (TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_PLS == wUnit)
			{
				fFval = 3.0;
			}
			else
			{
				fFval = 5.0;
			}
			// 動作量↑
			switch (wUnit)
		{
			case TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_MM:
				fRet = 0.01;
				break;
			
			case TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_IN:
			case TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_DEG:
				fRet = 0.001;
				break;

			case TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_PLS:
				fRet = 1;
				break;
			default:
				// An unknown unit code keeps the scale at 1, so the result is only the raw value
				// divided by fFval.
				fRet = 1;
				ASSERT( false );
				break;
			}
			return (i64Vertex / fFval) * fRet;
		}

		/// <summary>
		/// To convert from sample date (motion amount) to millimeter 
		/// </summary>
		/// <param name="i64Vertex"></param>
		/// <returns></returns>
		public Double ConvertToMm(Int64 i64Vertex)
		{
			// The divisor depends on the series instead of the unit name: 5 for series 1 and 10
			// otherwise. For example, 1000 on series 0 gives 1000 / 10 × 0.01 = 1.0 mm.
			Double fFval = 0.0;
            if(1 == m_nPlcSeries)
            {
                fFval = 5;
            }
            else
            {
			    fFval = 10;	//QD75P4
            }

			return (i64Vertex / fFval) * 0.01;
		}

		/// <summary>
		/// To convert from sample date (motion amount) to inch
		/// </summary>
		/// <param name="i64Vertex"></param>
		/// <returns></returns>
		public Double ConvertToInch(Int64 i64Vertex)
		{
			// Same divisors as ConvertToMm with a scale of 0.001: 1000 on series 1 gives 0.2.
			Double fFval = 0.0;
            if(1 == m_nPlcSeries)
            {
			    fFval = 5;
            }
            else
            {
			    fFval = 10;	//QD75D4
            }

			return (i64Vertex / fFval) * 0.001;
		}

		/// <summary>
		/// To convert from sample date (motion amount) to degree
		/// </summary>
		/// <param name="i64Vertex"></param>
		/// <returns></returns>
		public Double ConvertToDegree(Int64 i64Vertex)
		{
			// Same divisors as ConvertToInch with a scale of 0.001: 1000 on series 0 gives 0.1.
			Double fFval = 0.0;
            if(1 == m_nPlcSeries)
            {
                fFval = 5;
            }
            else
            {
			    fFval = 10;	//QD75P4
            }

			return (i64Vertex / fFval) * 0.001;
		}

		/// <summary>
		/// To convert from sample date (motion amount) to pulse
		/// </summary>
		/// <param name="i64Vertex"></param>
		/// <returns></returns>
		public Double ConvertToPulse(Int64 i64Vertex)
		{
			// Pulse values only divide by 3 for series 1 or 6 otherwise, with no decimal scaling:
			// 600 on series 0 gives 100.
			Double fFval = 0.0;
            if(1 == m_nPlcSeries)
            {
                fFval = 3;
            }
            else
            {
			    fFval = 6;	//QD75P4
            }

			return (i64Vertex / fFval);
		}

		/// <summary>
		/// サンプリング周期妥当性検出
		/// </summary>
		/// <returns>妥当な場合:true</returns>
		public Boolean IsTraceInterval(UInt16 wInterval)
		{
			bool bRet = false;
            UInt16 wMaxTime = 0;
            if (m_nPlcSeries == 1)
            {
                wMaxTime = 512;
            }
            else
            {
                wMaxTime = 256;
            }

            // The allowed interval is 1 to 512 for series 1 and 1 to 256 otherwise. Zero is always
            // rejected.
            if (1 <= wInterval
                    && wMaxTime >= wInterval)
            {
                bRet = true;
            }

            return bRet;
		}

		/// <summary>
		/// トレース点数スタート要因設定妥当性検出
		/// </summary>
		/// <returns>妥当な場合:true</returns>
		public Boolean IsStartCond(UInt16 wStartCond)
		{
			bool bRet = false;
			// Only the two start conditions listed in m_stStartCondTextID are valid, so every
			// valid value has display text.
			if (wStartCond == TraceStr.ST_CONDITIONSETTING._ST_CLR.ST_TS_ZSPEED ||
				wStartCond == TraceStr.ST_CONDITIONSETTING._ST_CLR.ST_TS_INMOTION)
			{
				bRet = true;
			}

			return bRet;
		}

		/// <summary>
		/// ストップ条件・トレース点数ストップ条件設定妥当性検出
		/// </summary>
		/// <returns>妥当な場合:true</returns>
		public Boolean IsStopCond(UInt16 wStopCond, UInt32 dwPoint)
		{
			Boolean ret = false;
			// ST_TS_NOTHING counts as valid here even though it has no display text. Point trace
			// also needs a count between 1 and GetDataMaxSize(), so 0 or 16385 on series 1 fails.
			if (wStopCond == TraceStr.ST_TRACESTOPCOND._ST_CLR.ST_TS_TRIGGER ||
				wStopCond == TraceStr.ST_TRACESTOPCOND._ST_CLR.ST_TS_INSPECT ||
				wStopCond == TraceStr.ST_TRACESTOPCOND._ST_CLR.ST_TS_STOP ||
				wStopCond == TraceStr.ST_TRACESTOPCOND._ST_CLR.ST_TS_NOTHING)
			{
				ret = true;
			}
			else if (wStopCond == TraceStr.ST_TRACESTOPCOND._ST_CLR.ST_TS_POINTTRACE)
			{   // プランジャーの測定がデータ数で切れてガタつくため修正。
                if(0 < dwPoint && this.GetDataMaxSize() >= dwPoint)
                {
				    ret = true;
                }
			}

			return ret;
		}

		/// <summary>
		/// ユニット名に軸情報を付加した文字列を取得
		/// </summary>
		/// <returns></returns>
		public String GetUnitNameStr()
		{
			String szUnitName = GetUnitName();
			String ret = "";

			// An empty or null name gives an empty string instead of an address with nothing after
			// it.
			if (String.IsNullOrEmpty(szUnitName))
			{
				return ret;
			}
				
			// StartIOを取得
			UInt16 wStartIO = 0xFFFF;
			UInt16 wStartSlot = 0xFFFF;
			GetStartIO(ref wStartIO, ref wStartSlot);

			// ユニット名表示フォーマット
			// 例)Y 0040:QD75P4_2
			String szUnitNameFormat = "";
				
			// The address is printed as four uppercase hex digits before the colon: address 64 and
			// name N give "0040:N". The slot number is read but not shown.
			szUnitNameFormat = _T("{0,0:X4}:{1}");

			// フォーマット文字列を元にステータスバー用文字列を作成
			ret = string.Format(NumberFormat.DefaultInfo, szUnitNameFormat, wStartIO, szUnitName);
			return ret;
		}

		/// <summary>
		/// 共通ヘッダーデータ初期化
		/// </summary>
		/// <returns></returns>
		public UInt32 InitCommonHeader()
		{
			Int32 nRet = (Int32)TraceStr.ST_ERROR_NO._ST_CLR.ST_NO_ERROR;

			// Resets the unit, address, slot, trace time and most date fields. wWndType and
			// szUnitName are not touched, so GetDataType and GetUnitName keep their values.
			m_stCommonHeader.wUnitCode = 0;		
			m_stCommonHeader.wUnitCodeEx = 0;		
			m_stCommonHeader.wUnitAddress = 0;
			m_stCommonHeader.wSlotNo = 0;
			m_stCommonHeader.wYear = 0;		
			m_stCommonHeader.wMonth = 0;		
			m_stCommonHeader.wDay = 0;		
			m_stCommonHeader.wHour = 0;		
			m_stCommonHeader.wMinute = 0;	
			m_stCommonHeader.dwTime = 0;		
			return (UInt32)nRet;
		}
		#endregion // end of public
		#region private help method for GetUnitNameStr
		/// <summary>
		/// ロカス軸単位に応じた文字列取得
		/// </summary>
		/// <param name="wUnit"></param>
		/// <returns>文字列</returns>
		public String ConvertLocusUnitStr(UInt16 wUnit)
		{
			// Locus units are distances rather than speeds: "um", "inch", "degree" or "pulse". An
			// unknown code gives an empty string.
			ASSERT(TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_MM == wUnit ||
				TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_IN == wUnit ||
				TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_DEG == wUnit ||
				TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_PLS == wUnit);

			String ret = _T("");

			switch (wUnit)
		{
			case TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_MM:
				ret = _T("um");
				break;
			case TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_IN:
				ret = _T("inch");
				break;
			case TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_DEG:
				ret = _T("degree");
				break;
			case TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_PLS:
				ret = _T("pulse");
				break;
			default:
				ASSERT( false );
				break;
			}
			return ret;
		}

		/// <summary>
		/// ロカス軸単位に応じた文字列変換
		/// </summary>
		/// <param name="wUnit"></param>
		/// <param name="dValue"></param>
		/// <returns>文字列</returns>
		public String ConvertLocusValueStr(UInt16 wUnit, Double dValue)
		{
			ASSERT(TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_MM == wUnit ||
				TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_IN == wUnit ||
				TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_DEG == wUnit ||
				TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_PLS == wUnit);

			String ret = _T("");

			UInt16 wPoint = 0;

			// The decimal count is also the power of ten the value is divided by: 1 for mm, 5 for
			// inch and degree, 0 for pulse. An unknown unit keeps 0.
			switch (wUnit)
			{
			case TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_MM:
				wPoint = 1;
				break;
			case TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_IN:
				wPoint = 5;
				break;
			case TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_DEG:
				wPoint = 5;
				break;
			case TraceStr.ST_AXIS_UNIT._ST_CLR.ST_A_UNIT_PLS:
				wPoint = 0;
				break;
			default:
				ASSERT( false );
				break;
			}
			// Without decimals the value is truncated toward zero, so 12.9 becomes "12". Otherwise
			// mm 123 becomes 12.3 shown as "12.3", and inch 12345 becomes "0.12345".
			if (wPoint == 0)
			{
				ret = string.Format(NumberFormat.DefaultInfo, _T("{0}"), (Int32)dValue);
			}
			else
			{
				dValue = dValue / (Math.Pow(10, wPoint));
				ret = string.Format(NumberFormat.DefaultInfo, FORMAT_DECIMAL_VALUE(wPoint, dValue));
			}
			return ret;
		}
		#endregion // end private help method for GetUnitNameStr

		#region trace timer, axis parameter
		/// <summary>
		/// トレース時間計測の開始／終了
		/// </summary>
		/// <param name="bSet">開始時 true</param>
		public void SetTraceTimer(Boolean bSet)
		{
			// Masking with Int32.MaxValue keeps the tick count non-negative in 31 bits before it
			// is stored as UInt32.
			UInt32 dwNow = (UInt32)(Environment.TickCount & Int32.MaxValue);

			// Start: record the tick and clear dwTime. The cleared dwTime is also what allows the
			// next stop call to run.
			if (bSet)
			{
				m_dwStartTime = dwNow;
				m_stCommonHeader.dwTime = 0;
				_RPT1(_CRT_WARN, "m_dwStartTime[{0}]\n", m_dwStartTime);
				return;
			}

			// Stop acts only while dwTime is still 0, so the first stop after a start sets the
			// time and repeated stops are ignored until the next start.
			if (m_stCommonHeader.dwTime == 0)
			{
				m_dwEndTime = dwNow;
				_RPT1(_CRT_WARN, "m_dwEndTime[{0}]\n", m_dwEndTime);
				_RPT1(_CRT_WARN, "dwTime[{0}]\n", m_dwEndTime - m_dwStartTime);
				SetTraceTime(0d);
			}
		}

		/// <summary>
		/// トレース先頭位置設定
		/// </summary>
		/// <param name="nDataNo"></param>
		/// <param name="dwFrontPoint"></param>
		public void SetFrontPoint(Int32 nDataNo, UInt32 dwFrontPoint)
		{
			// Writes slot nDataNo of the active layout without a range check; validation against
			// GetDataMaxSize happens only in the Valid* methods.
			if (m_nPlcSeries == 1)
			{
				m_lpstAxisHeadDataL.stAxisData[nDataNo].dwFrontPoint = dwFrontPoint;
			}
			else
			{
				m_lpstAxisHeadData.stAxisData[nDataNo].dwFrontPoint = dwFrontPoint;
			}
		}

		/// <summary>
		/// トレース終了位置設定
		/// </summary>
		/// <param name="nDataNo"></param>
		/// <param name="dwEndPoint"></param>
		public void SetEndPoint(Int32 nDataNo, UInt32 dwEndPoint)
		{
			// Like SetFrontPoint, the end point is written without checking the slot index or
			// GetDataMaxSize().
			if (m_nPlcSeries == 1)
			{
				m_lpstAxisHeadDataL.stAxisData[nDataNo].dwEndPoint = dwEndPoint;
			}
			else
			{
				m_lpstAxisHeadData.stAxisData[nDataNo].dwEndPoint = dwEndPoint;
			}
		}

		/// <summary>
		/// トレース時間からサンプリング分を差し引いた基準時間を取得
		/// </summary>
		/// <returns></returns>
		public UInt32 GetTraceTimeCalcBase()
		{
			// Starts from dwTime clamped to 9999999, then subtracts the same span × interval ×
			// factor product that SetTraceTime computes.
			UInt32 dwTime = 0;
			UInt32 dwCurPos = 0;

			if (9999999 < m_stCommonHeader.dwTime)
			{
				dwTime = 9999999;
			}
			else
			{
				dwTime = m_stCommonHeader.dwTime;
			}

			for (Int32 i = 0; i < 4; i++)
			{
				if (m_nPlcSeries == 1)
				{
					if (m_lpstAxisHeadDataL.stAxisData[i].wAxis == 0)
						continue;

					dwCurPos = m_lpstAxisHeadDataL.stAxisData[i].dwEndPoint - m_lpstAxisHeadDataL.stAxisData[i].dwFrontPoint;
					break;
				}
				else
				{
					if (m_lpstAxisHeadData.stAxisData[i].wAxis == 0)
						continue;

					dwCurPos = m_lpstAxisHeadData.stAxisData[i].dwEndPoint - m_lpstAxisHeadData.stAxisData[i].dwFrontPoint;
					break;
				}
			}

			double dPeriod = 0.0d;
			if (m_nPlcSeries == 1)
			{
				dPeriod = 0.88;
			}
			else
			{
				dPeriod = 1.77;
			}

			// The product is truncated by the cast. If it exceeds dwTime, the unsigned result
			// wraps and the Int32 cast turns negative: 3000 minus 3540 wraps to 4294966756, which
			// is -540 as Int32, so 0 is returned.
			dwTime -= (UInt32)(dwCurPos * GetAxisHeader().wInterval * dPeriod);
			if (0 > (Int32)dwTime)
			{
				dwTime = 0;
			}
			return dwTime;
		}

		/// <summary>
		/// 軸毎パラメータ設定
		/// </summary>
		/// <param name="wDataNo"></param>
		/// <param name="wUnit"></param>
		/// <param name="wRevPls"></param>
		/// <param name="wRevMove"></param>
		/// <param name="wUniMagni"></param>
		public void SetAxisParam(UInt16 wDataNo, UInt16 wUnit, UInt16 wRevPls, UInt16 wRevMove, UInt16 wUniMagni)
		{
			ASSERT(2 == GetDataType() || 4 == GetDataType());
			ASSERT(m_nPlcSeries == 0 || m_nPlcSeries == 1);

			// wDataNo is matched against axis codes as wDataNo + 1, so wDataNo 0 updates every
			// slot whose wAxis is 1. All matching slots of the active layout get the four
			// parameters, and if none match nothing changes.
			if (0 > wDataNo || wDataNo > 4)
			{
				ASSERT(false);
				return;
			}

			for (Int32 i = 0; i < 4; i++)
			{
				if (m_nPlcSeries == 1)
				{
					if (m_lpstAxisHeadDataL.stAxisData[i].wAxis == wDataNo + 1)
					{
						m_lpstAxisHeadDataL.stAxisData[i].wUnit = wUnit;
						m_lpstAxisHeadDataL.stAxisData[i].wRevPls = wRevPls;
						m_lpstAxisHeadDataL.stAxisData[i].wRevMove = wRevMove;
						m_lpstAxisHeadDataL.stAxisData[i].wUniMagni = wUniMagni;
					}
				}
				else if (m_lpstAxisHeadData.stAxisData[i].wAxis == wDataNo + 1)
				{
					m_lpstAxisHeadData.stAxisData[i].wUnit = wUnit;
					m_lpstAxisHeadData.stAxisData[i].wRevPls = wRevPls;
					m_lpstAxisHeadData.stAxisData[i].wRevMove = wRevMove;
					m_lpstAxisHeadData.stAxisData[i].wUniMagni = wUniMagni;
				}
			}
		}

		/// <summary>
		/// ユニット名からＰＬＣタイプを取得
		/// </summary>
		/// <param name="szUnitName"></param>
		/// <param name="nPlcSeries">[ref] ＰＬＣタイプ</param>
		public void GetUnitName2PlcSeries(String szUnitName, ref Int32 nPlcSeries)
		{
			// An empty name or one shorter than the two-letter prefix leaves nPlcSeries unchanged.
			// Otherwise names starting with the fixed prefix give 1 and all others 0. m_nPlcSeries
			// itself is not set; the caller applies the result with SetPlcSeries or
			// ChangeAxisHeadDataType.
			if (szUnitName.IsEmpty())
			{
				return;
			}

			if ("LD".Length > szUnitName.Length)
			{
				return;
			}

			if ("LD" == szUnitName.Left(2))
			{
				nPlcSeries = 1;
			}
			else
			{
				nPlcSeries = 0;
			}
		}

		/// <summary>
		/// サンプリングデータの最大数を取得
		/// </summary>
		/// <returns></returns>
		public UInt32 GetDataMaxSize()
		{
			// Sample capacity per series is 8192 for 0 and 16384 for 1, and 0 for any other
			// series. Clamping, validation and point-trace checks all depend on this value.
			UInt32 dwSize = 0;
			switch (m_nPlcSeries)
			{
			case 0:
				dwSize = 8192;
				break;
			case 1:
				dwSize = 16384;
				break;
			default:
				ASSERT(false);
				break;
			}
			return dwSize;
		}

		/// <summary>
		/// 軸別ヘッダー取得
		/// </summary>
		/// <returns></returns>
		public TraceStr.ST_INTELLITRACE_AXISHEADER GetAxisHeader()
		{
			// Picks the active layout's axis header; an unknown series gives a newly constructed
			// header. Setters in this class write the layout fields directly rather than through
			// this result.
			TraceStr.ST_INTELLITRACE_AXISHEADER header = new TraceStr.ST_INTELLITRACE_AXISHEADER();
			switch (m_nPlcSeries)
			{
			case 0:
				header = m_lpstAxisHeadData.stAxisHeader;
				break;
			case 1:
				header = m_lpstAxisHeadDataL.stAxisHeader;
				break;
			default:
				ASSERT(false);
				break;
			}
			return header;
		}

		/// <summary>
		/// トレースデータ全体のコピー
		/// </summary>
		/// <param name="clsSrc"></param>
		public void CopyAxisData(TraceData clsSrc)
		{
			// Copies the common header, both layouts and the series from clsSrc, so afterwards
			// this object uses the same layout choice as the source.
			ExtensionMethods.memcpy(ref m_stCommonHeader, clsSrc.m_stCommonHeader, Marshal.SizeOf(typeof(TraceStr.ST_INTELLITRACE_COMMONHEADER)));
			ExtensionMethods.memcpy(ref m_lpstAxisHeadData, clsSrc.m_lpstAxisHeadData, Marshal.SizeOf(typeof(TraceStr.ST_INTELLITRACE_AXIS_HEADDATA)));
			ExtensionMethods.memcpy(ref m_lpstAxisHeadDataL, clsSrc.m_lpstAxisHeadDataL, Marshal.SizeOf(typeof(TraceStr.ST_INTELLITRACE_AXIS_HEADDATA_L)));
			m_nPlcSeries = clsSrc.m_nPlcSeries;
		}

		/// <summary>
		/// 軸別ヘッダーデータ取得(L型)
		/// </summary>
		/// <returns></returns>
		public TraceStr.ST_INTELLITRACE_AXIS_HEADDATA_L GetAxisHeadDataL()
		{
			ASSERT(2 == GetDataType() || 4 == GetDataType());

			// Always returns the series-1 layout, whatever the current series; GetAxisHeadData
			// serves series 0.
			return m_lpstAxisHeadDataL;
		}

		/// <summary>
		/// 軸別ヘッダーデータ設定(L型)
		/// </summary>
		/// <param name="lpAxisHeadData"></param>
		/// <returns></returns>
		public UInt32 SetAxisHeadDataL(TraceStr.ST_INTELLITRACE_AXIS_HEADDATA_L lpAxisHeadData)
		{
			ASSERT(2 == GetDataType() || 4 == GetDataType());

			Int32 ret = (Int32)TraceStr.ST_ERROR_NO._ST_CLR.ST_NO_ERROR;

			// Replaces the series-1 layout with the given one through ExtensionMethods.memcpy and
			// returns ST_NO_ERROR.
			ExtensionMethods.memcpy(ref m_lpstAxisHeadDataL, lpAxisHeadData, Marshal.SizeOf(typeof(TraceStr.ST_INTELLITRACE_AXIS_HEADDATA_L)));

			return (UInt32)ret;
		}

		/// <summary>
		/// 軸別ヘッダーデータ確認(L型)
		/// </summary>
		/// <param name="lpAxisHeadData"></param>
		/// <returns></returns>
		public UInt32 ValidAxisHeadDataL(TraceStr.ST_INTELLITRACE_AXIS_HEADDATA_L lpAxisHeadData)
		{
			// Applies the same rules as ValidAxisHeadData to the series-1 layout. As there, any
			// failing check leaves PROCESS_CANCEL in place, because no later step clears it.
			UInt32 ret = (UInt32)TraceStr.ST_ERROR_NO._ST_CLR.ST_NO_ERROR;

			// トレース共通
			// サンプリング周期
			if (!IsTraceInterval(lpAxisHeadData.stAxisHeader.wInterval))
			{
				ret = PROCESS_CANCEL;
			}

			// サンプリング開始条件
			else if (!IsStartCond(lpAxisHeadData.stAxisHeader.wStartCond))
			{
				ret = PROCESS_CANCEL;
			}

			// ストップ条件
			else if (!IsStopCond(lpAxisHeadData.stAxisHeader.wStopCond, lpAxisHeadData.stAxisHeader.dwTracePoint))
			{
				ret = PROCESS_CANCEL;
			}

			// 座標毎の確認
			for (Int32 i = 0; i < 4; i++)
			{
				// Undefined slots skip all position and parameter checks, so their stale points
				// and zero parameters do not cause a rejection.
				if (lpAxisHeadData.stAxisData[i].wAxis == TraceStr.ST_U3E_WAVE_TRACE_SETTING.ST_WAVE_AXIS_UNDEF)
				{
					continue;
				}

				// トレース先頭位置
				if (GetDataMaxSize() < lpAxisHeadData.stAxisData[i].dwFrontPoint ||
					0 > lpAxisHeadData.stAxisData[i].dwFrontPoint)
				{
					ret = PROCESS_CANCEL;
					break;
				}

				// トレース終了位置
				if (GetDataMaxSize() < lpAxisHeadData.stAxisData[i].dwEndPoint ||
					0 > lpAxisHeadData.stAxisData[i].dwEndPoint)
				{
					ret = PROCESS_CANCEL;
					break;
				}

				// トレースする必要があるのに、終了位置が、開始位置以上。
				if (lpAxisHeadData.stAxisData[i].dwFrontPoint > lpAxisHeadData.stAxisData[i].dwEndPoint)
				{
					ret = PROCESS_CANCEL;
					break;
				}

				// パルス / 回転、移動量 / 回転 ...0を設定不可
				if (lpAxisHeadData.stAxisData[i].wRevPls == 0 ||
					lpAxisHeadData.stAxisData[i].wRevMove == 0)
				{
					ret = PROCESS_CANCEL;
					break;
				}
			}

			// XYの並ぶ順番
			if (2 == GetDataType())
			{
				for (Int32 i = 0; i < 2; i++)
				{
					// Same pairing rule for type 2: both undefined passes, and one undefined or
					// the same defined axis twice fails.
					UInt16 wFirst = lpAxisHeadData.stAxisData[i * 2].wAxis;
					UInt16 wSecond = lpAxisHeadData.stAxisData[i * 2 + 1].wAxis;

					if (wFirst == wSecond)
					{
						if (wFirst == TraceStr.ST_U3E_WAVE_TRACE_SETTING.ST_WAVE_AXIS_UNDEF)
						{
							continue;
						}

						ret = PROCESS_CANCEL;
						break;
					}
					else if (wFirst == TraceStr.ST_U3E_WAVE_TRACE_SETTING.ST_WAVE_AXIS_UNDEF ||
						wSecond == TraceStr.ST_U3E_WAVE_TRACE_SETTING.ST_WAVE_AXIS_UNDEF)
					{
						ret = PROCESS_CANCEL;
						break;
					}
				}

				// ユーザ軸名チェック
				if (lpAxisHeadData.stAxisData[0].wAxis != TraceStr.ST_U3E_WAVE_TRACE_SETTING.ST_WAVE_AXIS_UNDEF &&
					lpAxisHeadData.stAxisData[0].wAxis == lpAxisHeadData.stAxisData[1].wAxis)
				{
					ret = PROCESS_CANCEL;
				}
				if (lpAxisHeadData.stAxisData[2].wAxis != TraceStr.ST_U3E_WAVE_TRACE_SETTING.ST_WAVE_AXIS_UNDEF &&
					lpAxisHeadData.stAxisData[2].wAxis == lpAxisHeadData.stAxisData[3].wAxis)
				{
					ret = PROCESS_CANCEL;
				}
			}

			// 軸別サインのチェック
			for (Int32 i = 0; i < 4; i++)
			{
				// Every slot's axis code must lie between ST_WAVE_AXIS_UNDEF and ST_WAVE_AXIS_MAX,
				// and every defined axis must use the normal sign.
				UInt16 wAxis = lpAxisHeadData.stAxisData[i].wAxis;

				// ユーザ軸名チェック
				if (TraceStr.ST_U3E_WAVE_TRACE_SETTING.ST_WAVE_AXIS_UNDEF > wAxis ||
					wAxis > TraceStr.ST_U3E_WAVE_TRACE_SETTING.ST_WAVE_AXIS_MAX)
				{
					ret = PROCESS_CANCEL;
					break;
				}

				// 常に正方向
				if (wAxis != TraceStr.ST_U3E_WAVE_TRACE_SETTING.ST_WAVE_AXIS_UNDEF &&
					lpAxisHeadData.stAxisData[i].wTraceType != TraceStr.ST_AXIS_SIGN._ST_CLR.ST_A_SIGN_NORMAL)
				{
					ret = PROCESS_CANCEL;
					break;
				}
			}
			return ret;
		}

		/// <summary>
		/// ＰＬＣタイプを変更し、軸別ヘッダーデータを移し替える
		/// </summary>
		/// <param name="nChangePlcType">変更後のＰＬＣタイプ</param>
		/// <returns></returns>
		public UInt32 ChangeAxisHeadDataType(Int32 nChangePlcType)
		{
			UInt32 ret = SUCCESS;

			// Changing to the current series returns SUCCESS without touching any data.
			if (nChangePlcType == m_nPlcSeries)
			{
				return ret;
			}

			Int32 nOldPlcSeries = m_nPlcSeries;
			TraceStr.ST_INTELLITRACE_AXIS_HEADDATA stOldData = new TraceStr.ST_INTELLITRACE_AXIS_HEADDATA();
			TraceStr.ST_INTELLITRACE_AXIS_HEADDATA_L stOldDataL = new TraceStr.ST_INTELLITRACE_AXIS_HEADDATA_L();
			if (nOldPlcSeries == 0)
			{
				stOldData = GetAxisHeadData();
			}
			else
			{
				stOldDataL = GetAxisHeadDataL();
			}

			// The common header is saved first because Initialize calls Terminate, which replaces
			// it, and it is restored right after Initialize succeeds. If Initialize fails, for
			// example because wWndType is not 2 or 4, m_nPlcSeries has already changed and the
			// header is not restored.
			TraceStr.ST_INTELLITRACE_COMMONHEADER stOldCommonHeader = m_stCommonHeader;
			m_nPlcSeries = nChangePlcType;
			ret = Initialize(m_stCommonHeader.wWndType);
			if (ret != SUCCESS)
			{
				return ret;
			}
			m_stCommonHeader = stOldCommonHeader;

			// Moving to series 0 reads from the saved series-1 data and vice versa. Header fields,
			// per-axis parameters and points are copied field by field, because the two layouts
			// have different types.
			if (m_nPlcSeries == 0)
			{
				m_lpstAxisHeadData.stAxisHeader.wStartCond = stOldDataL.stAxisHeader.wStartCond;
				m_lpstAxisHeadData.stAxisHeader.wStopCond = stOldDataL.stAxisHeader.wStopCond;
				m_lpstAxisHeadData.stAxisHeader.wInterval = stOldDataL.stAxisHeader.wInterval;
				m_lpstAxisHeadData.stAxisHeader.dwTracePoint = stOldDataL.stAxisHeader.dwTracePoint;

				for (Int32 i = 0; i < 4; i++)
				{
					m_lpstAxisHeadData.stAxisData[i].wAxis = stOldDataL.stAxisData[i].wAxis;
					m_lpstAxisHeadData.stAxisData[i].wTraceType = stOldDataL.stAxisData[i].wTraceType;
					m_lpstAxisHeadData.stAxisData[i].dwFrontPoint = stOldDataL.stAxisData[i].dwFrontPoint;
					m_lpstAxisHeadData.stAxisData[i].dwEndPoint = stOldDataL.stAxisData[i].dwEndPoint;
					m_lpstAxisHeadData.stAxisData[i].wUnit = stOldDataL.stAxisData[i].wUnit;
					m_lpstAxisHeadData.stAxisData[i].wRevPls = stOldDataL.stAxisData[i].wRevPls;
					m_lpstAxisHeadData.stAxisData[i].wRevMove = stOldDataL.stAxisData[i].wRevMove;
					m_lpstAxisHeadData.stAxisData[i].wUniMagni = stOldDataL.stAxisData[i].wUniMagni;

					Int64[] dst = m_lpstAxisHeadData.stAxisData[i].n64TraceData;
					Int64[] src = stOldDataL.stAxisData[i].n64TraceData;
					// Samples are copied only up to the shorter array, so moving from 16384 to
					// 8192 samples keeps only the first 8192.
					for (Int32 j = 0; j < dst.Length && j < src.Length; j++)
					{
						dst[j] = src[j];
					}
				}
			}
			else
			{
				m_lpstAxisHeadDataL.stAxisHeader.wStartCond = stOldData.stAxisHeader.wStartCond;
				m_lpstAxisHeadDataL.stAxisHeader.wStopCond = stOldData.stAxisHeader.wStopCond;
				m_lpstAxisHeadDataL.stAxisHeader.wInterval = stOldData.stAxisHeader.wInterval;
				m_lpstAxisHeadDataL.stAxisHeader.dwTracePoint = stOldData.stAxisHeader.dwTracePoint;

				for (Int32 i = 0; i < 4; i++)
				{
					m_lpstAxisHeadDataL.stAxisData[i].wAxis = stOldData.stAxisData[i].wAxis;
					m_lpstAxisHeadDataL.stAxisData[i].wTraceType = stOldData.stAxisData[i].wTraceType;
					m_lpstAxisHeadDataL.stAxisData[i].dwFrontPoint = stOldData.stAxisData[i].dwFrontPoint;
					m_lpstAxisHeadDataL.stAxisData[i].dwEndPoint = stOldData.stAxisData[i].dwEndPoint;
					m_lpstAxisHeadDataL.stAxisData[i].wUnit = stOldData.stAxisData[i].wUnit;
					m_lpstAxisHeadDataL.stAxisData[i].wRevPls = stOldData.stAxisData[i].wRevPls;
					m_lpstAxisHeadDataL.stAxisData[i].wRevMove = stOldData.stAxisData[i].wRevMove;
					m_lpstAxisHeadDataL.stAxisData[i].wUniMagni = stOldData.stAxisData[i].wUniMagni;

					Int64[] dst = m_lpstAxisHeadDataL.stAxisData[i].n64TraceData;
					Int64[] src = stOldData.stAxisData[i].n64TraceData;
					for (Int32 j = 0; j < dst.Length && j < src.Length; j++)
					{
						dst[j] = src[j];
					}
				}
			}
			return ret;
		}
		#endregion

        #region private static helper def for TraceData
        //------------------------------------------------------------------
		// 共通設定
		//------------------------------------------------------------------
        protected const UInt32 PROCESS_CANCEL = 4096;		// 登録中断
        /// <summary>
        /// Returned by Initialize when allocating the axis layout throws.
        /// </summary>
        protected const UInt32 ERR_MEMORY_NEW = 8192;		// メモリ確保失敗
		
		#endregion

		#region private field for TraceData

        /// <summary>
        /// Only one common header exists; it is shared by both series and reset by Terminate.
        /// </summary>
        protected TraceStr.ST_INTELLITRACE_COMMONHEADER m_stCommonHeader;
		/// <summary>
		/// Axis layout used when m_nPlcSeries is 0. The series-1 layout below is kept alongside it
		/// but is read only when the series is 1.
		/// </summary>
		protected TraceStr.ST_INTELLITRACE_AXIS_HEADDATA m_lpstAxisHeadData;
        protected TraceStr.ST_INTELLITRACE_AXIS_HEADDATA_L m_lpstAxisHeadDataL;

		//------------------------------------------------------------------
		// 部品データ用格納領域
		//------------------------------------------------------------------
        protected UInt32 m_dwStartTime;	// 計算開始
		/// <summary>
		/// Tick value from the stop call of SetTraceTimer; SetTraceTime uses m_dwEndTime -
		/// m_dwStartTime as the measured time when no explicit time is passed.
		/// </summary>
		protected UInt32 m_dwEndTime;	// 計算終了
        //------------------------------------------------------------------
        // ＰＬＣタイプ
        //------------------------------------------------------------------
        private Int32 m_nPlcSeries;

		//------------------------------------------------------------------
		// 文字列リソース用
		//------------------------------------------------------------------
		private StringTable m_stringTable;
		#endregion
	}
}

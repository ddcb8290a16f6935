/*
 * Supplies a latch-capacity graph dialog with its figures: the total of latch devices, the latch
 * label area, the area capacity, and whether the used amount fits. InitializeControl resets the
 * state and picks the area capacity from hardware support info. It then loads the initial values
 * with ReadEntity, and only after that registers handlers for nodes 1004, 2208 and 2205 and for
 * the latch-device-total event. Those handlers overwrite the same fields that ReadEntity filled.
 * GetData reads the fields each time it is called, so the graph data reflects the latest notified
 * values.
 */
using System;
using System.Text;

using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;

using Mileria.GXW3.Resource.StringTable.Managed;

using Mileria.GXW3.Utility.Managed.Parameter;

using Mileria.GXW3.WorkWindow.Parameter.Common;

using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	public class LatchConfigrationControlFXV : PartsEditorModalDialogControl, IAvailabilityConfirmation
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LatchConfigrationControlFXV(
			EventTransfer EventTransferInstance)
			: base(EventTransferInstance)
		{
			this.m_Dialog = new LatchConfigrationGraphDialogFXV();
		}

		#region パラメータ

		//ラッチデバイス総点数
		private double m_dbLatchDevHiTotal;
		//ラッチラベルエリア占有数
		private UInt64 m_ullLatchLabelArea;

		//エリア容量
		private UInt64 m_ullAreaCapa;

		//ラッチフィールド設定を「別途割当て」にしたときにcapacityに使用する文字列
		private string m_szNote;

		/// <summary>
		/// The latch field flag and the option battery load together decide whether the label area
		/// counts toward used capacity; see UsedCapacity and GetData.
		/// </summary>
		private bool m_bLatchfieldSet;
		private UInt64 m_ullOptionBatteryLoad;

		/// <summary>
		/// 使用容量取得
		/// </summary>
		private double UsedCapacity
		{
			get
			{
				double dCapacity = 0;

				// The label area counts only when the latch field is not set or no option battery
				// is loaded. For example, a total of 3000 with a label area of 2048 gives 5048,
				// but only 3000 once the flag is set and the load is non-zero.
				if (!m_bLatchfieldSet
				 || m_ullOptionBatteryLoad == 0)
				{
					dCapacity = m_dbLatchDevHiTotal + m_ullLatchLabelArea;
				}
				else
				{
					dCapacity = m_dbLatchDevHiTotal;
				}

				return dCapacity;
			}
		}

		#endregion

		/// <summary>
		/// TakingOverControl初期化
		/// </summary>
		/// <returns>初期化結果</returns>
		protected override bool
			InitializeControl()
		{
			m_dbLatchDevHiTotal = 0;
			m_ullLatchLabelArea = 0;
			// The default capacity is 12288; it is replaced by 5120 below when the support info
			// returns 2.
			m_ullAreaCapa = 12 * 1024;
			IHWInfoProvider axHwInfoProvider;
			ServiceProvider axServiceProvider = new ServiceProvider();
			axServiceProvider.ProvideService<IHWInfoProvider>(out axHwInfoProvider);
			int iRet = axHwInfoProvider.GetSupportInfo(1, 11201);

			if (2 == iRet)
			{
				m_ullAreaCapa = 5 * 1024; // UX仕様です
			}
			// Shown as the note in GetData only when the label area is excluded from used
			// capacity.
			m_szNote = StringResource.Instance.GetString(GXW3StringID.GXW3_00005098);

			// ラッチフィールド設定フラグ
			m_bLatchfieldSet = false;

			// オプションバッテリーのロード数
			m_ullOptionBatteryLoad = 0;

			// Must run before the notifications are registered, so the fields start from the
			// entity's editing values.
			ReadEntity();

			// These node IDs match the ones read in ReadEntity, so later edits to the same
			// settings overwrite the same fields.
			m_EventTransferInstance.SetNotify( this.m_llElementID, 1004, new EventFuncParamArgs(UpdateLatchLabelCap));
			m_EventTransferInstance.SetNotify( this.m_llElementID, 2208, new EventFuncParamArgs(UpdateLatchfieldSet));
			m_EventTransferInstance.SetNotify( this.m_llElementID, 2205, new EventFuncParamArgs(UpdateOptionBatterySet));
			m_EventTransferInstance.SetEvent(m_llElementID, EventType.EVENT_LATCH_CONFIG_GRAPH_CHANGE_VALUE_LATCHDEV_HITOTAL, new EventFuncUInt32(ChangeLatchDevHiTotal));

			return true;
		}

		/// <summary>
		/// ラッチデバイス総点数変更
		/// </summary>
		public void ChangeLatchDevHiTotal(UInt32 param)
		{
			// Stored as a double so that UsedCapacity can add the UInt64 label area to it
			// directly.
			m_dbLatchDevHiTotal = param;
		}

		private void ReadEntity()
		{
			// ラベルエリア占有数の初期値
			UInt32 iVal = 0;
			m_EntityAccessor.GetEditingValue_UInteger(1004, ref iVal);		// ラッチラベルエリア占有数
			m_ullLatchLabelArea = (UInt64)iVal;

			// ラッチフィールド設定
			m_EntityAccessor.GetEditingValue_Boolean(2208, ref m_bLatchfieldSet);

			// オプションバッテリーセット数
			iVal = 0;
			// iVal is reset beforehand so this read does not start from the label area value.
			m_EntityAccessor.GetEditingValue_UInteger(2205, ref iVal);
			m_ullOptionBatteryLoad = iVal;
		}

		#region 抽象クラスのメソッドの実装
		/// <summary>
		/// グラフパネルに渡すためのデータ取得オブジェクトを生成して返します。
		/// </summary>
		/// <returns>データ取得オブジェクト</returns>
		protected override GraphDTO 
			GetData()
		{
			GraphDTO axGraphDTO = new GraphDTO();

			// ラッチフィールド未設定 or オプションバッテリー未設定のとき
			if (!m_bLatchfieldSet ||
				m_ullOptionBatteryLoad == 0)
			{
				// While the label area is counted, this branch sends a blue background, an empty
				// note and the numeric label area. The else branch sends grey, m_szNote and "--"
				// instead, matching the two cases in UsedCapacity.
				axGraphDTO.Add((UInt32)LatchConfigrationCommonFXV.DataID.LatchLabelAreaGray, LatchConfigrationCommonFXV.BgColorType.Blue);
				axGraphDTO.Add((UInt32)LatchConfigrationCommonFXV.DataID.Note, string.Empty);
				axGraphDTO.Add((UInt32)LatchConfigrationCommonFXV.DataID.LatchLabelArea, m_ullLatchLabelArea);
			}
			else
			{
				axGraphDTO.Add((UInt32)LatchConfigrationCommonFXV.DataID.LatchLabelAreaGray, LatchConfigrationCommonFXV.BgColorType.Gray);
				axGraphDTO.Add((UInt32)LatchConfigrationCommonFXV.DataID.Note, m_szNote);
				axGraphDTO.Add((UInt32)LatchConfigrationCommonFXV.DataID.LatchLabelArea, "--");
			}
			axGraphDTO.Add((UInt32)LatchConfigrationCommonFXV.DataID.LatchDevHiTotal, m_dbLatchDevHiTotal);

			axGraphDTO.Add((UInt32)LatchConfigrationCommonFXV.DataID.UsedCapaValue, UsedCapacity);
			axGraphDTO.Add((UInt32)LatchConfigrationCommonFXV.DataID.AreaCapaValue, m_ullAreaCapa);

			// Used capacity gets the normal colour when it is at most the area capacity and the
			// error colour when it is above it. For example, 5048 is normal against both 12288 and
			// 5120, while 6000 against 5120 is an error.
			axGraphDTO.Add((UInt32)LatchConfigrationCommonFXV.DataID.Color_UsedCapacity, (UsedCapacity<=m_ullAreaCapa) ? LatchConfigrationCommonFXV.FgColorType.Normal : LatchConfigrationCommonFXV.FgColorType.Error);

			return axGraphDTO;
		}
		#endregion

		public void UpdateLatchLabelCap( ParamEventArgs args )
		{
			this.m_ullLatchLabelArea = GetUInteger( args );
		}

		public void UpdateLatchfieldSet( ParamEventArgs args )
		{
			this.m_bLatchfieldSet = GetBool( args );
		}

		public void UpdateOptionBatterySet( ParamEventArgs args )
		{
			this.m_ullOptionBatteryLoad = GetUInteger( args );
		}

		#region IAvailabilityConfirmationIF の実装

		/// <summary>
		/// Always reports the control as available.
		/// </summary>
		public bool IsAvailable()
		{
			return true;
		}
		#endregion

		/// <summary>
		/// イベント引数から符号なし整数値を取得
		/// </summary>
		private UInt64 GetUInteger( ParamEventArgs args )
		{
			UInt64 ullVal = 0;
			// When bParam1 is false, the value comes from an UInteger intermediate parameter; a
			// parameter of any other type leaves the result at 0.
			if (!args.bParam1)
			{
				CGCParam_IntermediateParam_UInteger axParam = args.IntParam as CGCParam_IntermediateParam_UInteger;
				if (null != axParam)
				{
					UInt32 dwVal = 0;
					axParam.GetUInteger(ref dwVal);
					ullVal = dwVal;
				}
			}
			else
			{
				// When bParam1 is true, the value is parsed from args.String; TryParse sets ullVal
				// to 0 if the text is not a valid UInt64.
				UInt64.TryParse(args.String, out ullVal);
			}
			return ullVal;
		}

		/// <summary>
		/// イベント引数からブール値を取得
		/// </summary>
		private bool GetBool( ParamEventArgs args )
		{
			bool bVal = false;
			// Only the intermediate-parameter path exists here, so the result is false when
			// bParam1 is true or when the parameter is not a Bool one.
			if (!args.bParam1)
			{
				CGCParam_IntermediateParam_Bool axParam = args.IntParam as CGCParam_IntermediateParam_Bool;
				if (null != axParam)
				{
					bool bCondition = false;
					axParam.GetCondition(ref bCondition);
					bVal = bCondition;
				}
			}
			return bVal;
		}
	}
}

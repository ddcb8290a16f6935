/*
 * Drives the device memory summary list and builds a per-device detail result from any of its
 * rows. Initialize binds an IDeviceMemorySummaryResult and gives it a message map and header list.
 * It then tags each row of the base ResultList with a result element type, a comparer key and a
 * creator key, found through the control for table second_comparison. CreateResultElement later
 * reads those tags to create an IDeviceMemoryResult for one row, converting the row's data name
 * into a device code set. SetStatusText fills the status label from the compare result and row
 * count.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Mileria.GXW3.Controller.Comparison.Managed.Creators.Device.Memory.Properties;
using Mileria.GXW3.Controller.Comparison.Managed.Creators;
using Mileria.GXW3.Controller.Comparison.Managed.Creators.Device.Memory;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.Comparison;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Standard.Managed.PAC;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.Device.Memory
{
	public class DeviceMemorySummaryAbstraction : SummaryAbstraction
	{
		private Image m_icon;

		/// <summary>
		/// Typed view of ResultElement; it stays null when the assigned value isn't an
		/// IDeviceMemorySummaryResult.
		/// </summary>
		private IDeviceMemorySummaryResult _ResultElement;

		public virtual Image Icon {
			get {
				if (m_icon == null) {
					m_icon = Resources.DeviceMemory.ToBitmap();
					Resources.DeviceMemory.Dispose();
				}
				return (m_icon);
			}
		}

		/// <summary>
		/// These return key names from the result element, which Initialize pairs with captions.
		/// </summary>
		public string Number {
			get { return _ResultElement.NumberKey; }
		}

		public string ResultStatus {
			get { return _ResultElement.ResultStatusKey; }
		}

		public string DevCode {
			get { return _ResultElement.DevCodeKey; }
		}

		public string DevName {
			get { return _ResultElement.DevNameKey; }
		}

		public string SrcElementID {
			get { return _ResultElement.SrcElementIDKey; }
		}

		public override IBaseResult ResultElement {
			get { return _ResultElement; }
			set { _ResultElement = value as IDeviceMemorySummaryResult; }
		}

		public DeviceMemorySummaryAbstraction()
			: base() {
			_stringTable = StringTable.CreateStringTable(this);
		}

		/**
			@brief カラムヘッダーを取得する
			@return カラムヘッダー
		*/
		public override List<string> GetColumnHeaders() {
			return (new List<string>(new string[] {
				_stringTable.GetString(StringID.IDS_COMPARISON_LIST_COLUMN_NO),
				_stringTable.GetString(StringID.IDS_COMPARISON_LIST_COLUMN_CODE),
				_stringTable.GetString(StringID.IDS_COMPARISON_LIST_COLUMN_DEVICENAME),
				_stringTable.GetString(StringID.IDS_COMPARISON_LIST_COLUMN_RESULT),
				_stringTable.GetString(StringID.IDS_COMPARISON_SUMMARY_COLUMN_REMARK)
			}));
		}

		/**
			@brief 初期化処理を行う
			@param e 解析結果情報
		*/
		public override void Initialize(IBaseResult e) {
			// e must implement IDeviceMemorySummaryResult; otherwise _ResultElement is null and
			// the map assignment below throws.
			ResultElement = e;

			// Each key is the decimal text of a ComparisonType integer value, and all six messages
			// come through the base lookup.
			Dictionary<string, string> resultMessageMap = new Dictionary<string, string>();
			resultMessageMap[((int)ComparisonType.DIFF).ToString()] =  GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_COMPARISON_RESULT_DIFF);
			resultMessageMap[((int)ComparisonType.ONLY_SRC).ToString()] = GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_COMPARISON_RESULT_ONLY_SRC);
			resultMessageMap[((int)ComparisonType.ONLY_DEST).ToString()] = GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_COMPARISON_RESULT_ONLY_DEST);
			resultMessageMap[((int)ComparisonType.COMMON).ToString()] = GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_COMPARISON_RESULT_COMMON);
			resultMessageMap[((int)ComparisonType.UNKNOWN).ToString()] = GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_COMPARISON_RESULT_UNKNOWN);
			resultMessageMap[((int)ComparisonType.ALL_COMMON).ToString()] = GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_COMPARISON_RESULT_ALL_COMMON);
			_ResultElement.ResultMessageMap = resultMessageMap;

			// Same order as GetColumnHeaders. The remark column uses the literal key RemarkText,
			// which is the cell the control's DrawListView fills.
			List<Tuple<string, string>> headerList = new List<Tuple<string, string>>() {
				Tuple.Create(Number, base.GetString(StringID.IDS_COMPARISON_LIST_COLUMN_NO)), 
				Tuple.Create(DevCode, base.GetString(StringID.IDS_COMPARISON_LIST_COLUMN_CODE)), 
				Tuple.Create(DevName, base.GetString(StringID.IDS_COMPARISON_LIST_COLUMN_DEVICENAME)), 
				Tuple.Create(ResultStatus, base.GetString(StringID.IDS_COMPARISON_LIST_COLUMN_RESULT)),
				Tuple.Create("RemarkText", base.GetString(StringID.IDS_COMPARISON_SUMMARY_COLUMN_REMARK))
			};
			_ResultElement.HeaderList = headerList;

			IListType listType = base.ResultList;
			for (int i = 0; i < listType.GetCount(); i++) {
				Dictionary<string, string> list = listType.At(i);

				// The type stays 0 when both ids are 0, when no element is found, or when the two
				// elements differ. For example, source 5 with no destination gives 5, source 5
				// with destination 7 gives 0, and no source with destination 7 gives 7.
				uint uiType = 0;
				{
					ulong SrcElementId = list["SrcElementId"].ToULong();
					if (SrcElementId != 0) {
						IElement element = _eProvider.FindElement(SrcElementId);
						if (element != null) {
							uiType = element.Type;
						}
					}
				}
				{
					ulong DstElementId = list["DestElementId"].ToULong();
					if (DstElementId != 0) {
						IElement element = _eProvider.FindElement(DstElementId);
						if (element != null) {
							if (uiType == 0) {
								uiType = element.Type;
							}
							else if (uiType != element.Type) {
								uiType = 0;
							}
						}
					}
				}

				uint ResultElementType = 0;
				string ComparerKey = string.Empty;
				string ControlCreatorKey = string.Empty;
				// Rows left at type 0 skip the relation lookup, so they keep result type 0 and
				// empty comparer and creator keys.
				if (uiType != 0) {
					((IBaseControl)Control).FindResultRelation(uiType, GetTableName(), ref ResultElementType, ref ComparerKey, ref ControlCreatorKey);
				}

				// The type is stored as hex text under the key ResultElelemtType, the key
				// CreateResultElement reads it back from.
				listType.SetItem(i, "ResultElelemtType", ResultElementType.ToHexString());
				listType.SetItem(i, "ComparerKey", ComparerKey);
				listType.SetItem(i, "ControlCreatorKey", ControlCreatorKey);
			}
		}

		/**
			@brief 解析結果情報を作成する
			@param no インデックス
			@return 解析結果情報
		*/
		public override IBaseResult CreateResultElement(int no) {
			IDeviceMemoryResult dmResult = null;
			IListType listType = base.ResultList;
			Dictionary<string, string> list = listType.At(no);

			// A row with no ResultElementId entry, or one that reads as 0, gets a new element;
			// otherwise the stored id is looked up.
			String szElementID;
			ulong iElementID = 0;
			if (list.TryGetValue("ResultElementId", out szElementID))
				iElementID = szElementID.ToULong();
			if (0 == iElementID) {
				// The element is created with the row's ResultElelemtType and SrcDataName under
				// the summary result. A null result is returned as is, and the row gets no id.
				dmResult = (IDeviceMemoryResult)_eProvider.CreateElement(list["ResultElelemtType"].ToUInt(), list["SrcDataName"], ResultElement);
				if (dmResult == null) {
					return dmResult;
				}

				dmResult.Title = list["SrcDataName"];

				// Appends the digit 0 to the title before conversion, so a title X is analyzed as
				// X0.
				String szDeviceName = dmResult.Title + 0;
				DeviceCodeSet devCodeSet = new DeviceCodeSet();
				// If the name can't be converted, null is returned and no id is written to the
				// row.
				if (!ConvToDeviceCode(szDeviceName, devCodeSet)) {
					dmResult = null;
					return null;
				}

				dmResult.DevCodeSet = devCodeSet;
				// Project and result labels come from the summary result; data names and element
				// ids come from the row.
				dmResult.SrcLabel = ResultElement.SrcLabel;
				dmResult.SrcPrjLabel = ResultElement.SrcPrjLabel;
				dmResult.SrcDataLabel = list["SrcDataName"];
				dmResult.DestLabel = ResultElement.DestLabel;
				dmResult.DestPrjLabel = ResultElement.DestPrjLabel;
				dmResult.DestDataLabel = list["DstDataName"];
				dmResult.SrcId = list["SrcElementId"].ToULong();
				dmResult.DestId = list["DestElementId"].ToULong();
				dmResult.DetailSettingId = ResultElement.DetailSettingId;
				// Writing the new id into the row means later calls for this row find a nonzero id
				// and look the element up rather than create another.
				listType.SetItem(no, "ResultElementId", dmResult.Id.ToHexString());
				dmResult.ComparerKey = list["ComparerKey"];
				dmResult.ControlCreatorKey = list["ControlCreatorKey"];

				PrepareForCompare(dmResult);
			} else {
				// The explicit cast throws InvalidCastException if the stored element isn't an
				// IDeviceMemoryResult.
				dmResult = (IDeviceMemoryResult)_eProvider.FindElement(list["ResultElementId"].ToULong());
			}

			return dmResult;
		}

		/**
			@brief デバイス名をデバイスコードに置き換える
			@param szDevNeme デバイス名
			@param devCodeSet デバイスコード
		*/
		private bool ConvToDeviceCode(string szDevNeme, DeviceCodeSet devCodeSet) {
			// Returns false on any Gxw3Exception from the analyzer and leaves devCodeSet
			// untouched. On success all three fields are written, with ExtNo staying 0 for a name
			// that has no extended device.
			CDeviceAnalyzerProxy proxy = new CDeviceAnalyzerProxy();
			byte deviceCode = 0;
			byte extCode = 0;
			uint extNo = 0;
			try {
				proxy.GetDeviceCode(szDevNeme, out deviceCode, out extCode);
				if (proxy.HasExtendedDevice(szDevNeme)) {
					extNo = proxy.GetExtendedDeviceNo(szDevNeme);
				}
			} catch (Gxw3Exception) {
				return false;
			}
			devCodeSet.DevCode = deviceCode;
			devCodeSet.ExtCode = extCode;
			devCodeSet.ExtNo = extNo;
			return true; 
		}

		/**
			@brief 文字列タイプのCSVエクスポート
			@param path エクスポートパス
			@retval true 成功
			@retval false 失敗
		*/
		public override bool ExportCsv(string path) {
			using (EntityProvider eProvider = new EntityProvider()) {
				return eProvider.SaveElement(path, _ResultElement);
			}
		}

		private string GetString(int id) {
			return base.GetString((GXW3StringID)id);
		}

		/**
			@brief ステータスメッセージを設定します。
		*/
		public override void SetStatusText() {
			// The -1 check reads the result element's CompareResult, not a parameter.
			if(-1 == ResultElement.CompareResult) {
				ResultElement.StatusLabel = GetString(StringID.IDS_MSG_OVERCOMPARELIST);
				return;
			}
			string szMessage = GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_COMPARISON_STATUS_MESSAGE);
			// A lone ALL_COMMON row shows 0; any other list shows its row count.
			if(1 == ResultList.GetCount() && (int)ComparisonType.ALL_COMMON  == ResultList.At(0)["ResultStatus"].ToInt()) {
				ResultElement.StatusLabel = string.Format(szMessage, 0);
			} else {
				ResultElement.StatusLabel = string.Format(szMessage, ResultList.GetCount());
			}
		}

		/**
			@brief 比較設定に渡すテーブル名を返します。
			@return second_comparison
		*/
		public override string GetTableName() {
			// Also passed to FindResultRelation in Initialize to look up each row's type relation.
			return "second_comparison";
		}
	}
}

/*
 * Presents a device memory comparison result as a list. Initialize binds an IDeviceMemoryResult
 * and gives it a status-to-message map and a header list. GetColumnHeaders supplies the same five
 * captions for display, and SetStatusText writes a count message into the status label. Captions
 * come either from a string table built in the constructor or from the base class lookup.
 * ExportCsv and MakeJumpInfo each open their own EntityProvider, and the using block disposes it
 * when the call returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Mileria.GXW3.Controller.Comparison.Managed.Creators.Device.Memory;
using Mileria.GXW3.Controller.Comparison.Managed.Creators.Device.Memory.Properties;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;

using IBaseResult = Mileria.GXW3.Entity.Managed.Base.Comparison.IBaseResult;
using IDeviceMemoryResult = Mileria.GXW3.Entity.Managed.Base.Comparison.IDeviceMemoryResult;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.Device.Memory
{
	public class DeviceMemoryAbstraction : ListAbstraction
	{
		/// <summary>
		/// Created from the resource on the first Icon read and reused after that.
		/// </summary>
		private Image _icon;
		/// <summary>
		/// Typed view of ResultElement. It stays null until a value implementing
		/// IDeviceMemoryResult is assigned, so the key properties below throw if they are read
		/// before Initialize.
		/// </summary>
		private IDeviceMemoryResult _ResultElement;

		public Image Icon {
			get {
				if (_icon == null) {
					_icon = Resources.DeviceMemory.ToBitmap();
					Resources.DeviceMemory.Dispose();
				}

				return _icon;
			}
		}

		/// <summary>
		/// Each of these properties returns a key name held by the result element, not a cell
		/// value. Initialize pairs these keys with header captions.
		/// </summary>
		public string ResultStatus {
			get { return _ResultElement.ResultStatusKey; }
		}

		public string Number {
			get { return _ResultElement.NumberKey; }
		}

		public string DevName {
			get { return _ResultElement.DevNameKey; }
		}

		public string VerifySource {
			get { return _ResultElement.VerifySourceKey; }
		}

		public string VerifyDestination {
			get { return _ResultElement.VerifyDestinationKey; }
		}

		public string SrcElementID {
			get { return _ResultElement.SrcElementIDKey; }
		}

		public override IBaseResult ResultElement {
			get { return _ResultElement; }
			// The as cast stores null, rather than throwing, when the value is of another type.
			set { _ResultElement = value as IDeviceMemoryResult; }
		}

		public DeviceMemoryAbstraction()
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
				_stringTable.GetString(StringID.IDS_COMPARISON_LIST_COLUMN_DEVICENAME),
				_stringTable.GetString(StringID.IDS_COMPARISON_LIST_COLUMN_SRC),
				_stringTable.GetString(StringID.IDS_COMPARISON_LIST_COLUMN_DEST),
				_stringTable.GetString(StringID.IDS_COMPARISON_LIST_COLUMN_RESULT)
			}));
		}


		/**
			@brief 初期化処理を行う
			@param e 解析結果情報
		*/
		public override void Initialize(IBaseResult e) {
			// e must implement IDeviceMemoryResult; otherwise _ResultElement is null and the map
			// assignment below throws.
			ResultElement = e;
			
			// Each key is the decimal text of a ComparisonType integer value, so the six statuses
			// map to six messages.
			Dictionary<string, string> resultMessageMap = new Dictionary<string, string>();
			resultMessageMap[((int)ComparisonType.DIFF).ToString()] = GetCommonString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_COMPARISON_RESULT_DIFF);
			resultMessageMap[((int)ComparisonType.ONLY_SRC).ToString()] = GetCommonString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_COMPARISON_RESULT_ONLY_SRC);
			resultMessageMap[((int)ComparisonType.ONLY_DEST).ToString()] = GetCommonString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_COMPARISON_RESULT_ONLY_DEST);
			resultMessageMap[((int)ComparisonType.COMMON).ToString()] = GetCommonString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_COMPARISON_RESULT_COMMON);
			resultMessageMap[((int)ComparisonType.UNKNOWN).ToString()] = GetCommonString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_COMPARISON_RESULT_UNKNOWN);
			resultMessageMap[((int)ComparisonType.ALL_COMMON).ToString()] = GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_COMPARISON_RESULT_ALL_COMMON);
			_ResultElement.ResultMessageMap = resultMessageMap;

			// Pairs each key with its localized caption, in the same order as GetColumnHeaders:
			// number, device name, source, destination, result.
			List<Tuple<string, string>> headerList = new List<Tuple<string, string>>() {
				Tuple.Create(Number,           base.GetString(StringID.IDS_COMPARISON_LIST_COLUMN_NO)), 
				Tuple.Create(DevName,          base.GetString(StringID.IDS_COMPARISON_LIST_COLUMN_DEVICENAME)), 
				Tuple.Create(VerifySource,     base.GetString(StringID.IDS_COMPARISON_LIST_COLUMN_SRC)), 
				Tuple.Create(VerifyDestination,base.GetString(StringID.IDS_COMPARISON_LIST_COLUMN_DEST)), 
				Tuple.Create(ResultStatus,     base.GetString(StringID.IDS_COMPARISON_LIST_COLUMN_RESULT)),
			};
			_ResultElement.HeaderList = headerList;
		}

		/**
			@brief 文字列タイプのCSVエクスポート
			@param path エクスポート・パス
			@retval true 成功
			@retval false 失敗
		*/
		public override bool ExportCsv(string path) {
			// The provider exists only for this save and is disposed once SaveElement returns; the
			// save's success flag is returned unchanged.
			using (EntityProvider eProvider = new EntityProvider()) {
				return eProvider.SaveElement(path, _ResultElement);
			}
		}
		/// <summary>
		/// Lets int-valued common IDs use the base lookup by casting them to GXW3StringID.
		/// GXW3StringID arguments such as IDS_MSG_OVERCOMPARELIST can't convert to int, so they
		/// bind to the base method instead.
		/// </summary>
		private string GetString(int id) {
			return base.GetString((GXW3StringID)id);
		}

		/**
			@brief ステータスメッセージを設定します。
		*/
		public void SetStatusText(int status) {
			// A status of -1 shows the over-compare-list message alone and skips counting.
			if (-1 == status) {
				ResultElement.StatusLabel = GetString(StringID.IDS_MSG_OVERCOMPARELIST);
				return;
			}

			string szMessage = GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_COMPARISON_STATUS_MESSAGE);
			// A single row whose status is ALL_COMMON reports 0 instead of 1. Any other list
			// reports its row count; for example, three rows report 3.
			if (1 == ResultList.GetCount() && (int)ComparisonType.ALL_COMMON == ResultList.At(0)["ResultStatus"].ToInt()) {
				ResultElement.StatusLabel = string.Format(szMessage, 0);
				return;
			} else {
				ResultElement.StatusLabel = string.Format(szMessage, ResultList.GetCount());
				return;
			}
		}

		/**
			@brief 共通文字列を取得する
			@param id 文字列ID
			@return 文字列
		*/
		public string GetCommonString(int resId) {
			// Reads from this class's own string table, whereas GetString goes through the base
			// class lookup.
			return _stringTable.GetString((GXW3StringID)resId);
		}

		/**
			@brief ジャンプのためのINIファイル書式情報を作成して返す
			@param ElementID 要素ID
			@param deviceName デバイス名
			@return 情報
		*/
		public string MakeJumpInfo(UInt64 ElementID, String deviceName) {
			// 情報
			string info = "";

			// エンティティ情報を取得
			using (EntityProvider eProvider = new EntityProvider()) {
				// 指定の要素IDをもつ要素を検索
				if (eProvider.FindElement(ElementID) == null) {
					// 検索結果なし
					return info;
				} else {
					// 設定情報を取り出す
					info = "ID=" + ElementID.ToString() + "\t";

					// ジャンプ元情報
					info += "PI=" + "DeviceName=" + deviceName;
				}
			}

			// 書式情報を取得
			return info;
		}
	}
}

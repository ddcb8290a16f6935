/*
 * Shows the device memory summary as a virtual list view whose items live in a cache rebuilt from
 * the abstraction's ResultList. InitialUpdate runs the detailed comparison for the given result
 * and draws the list once. Update copies one detail result's status back into its summary row and
 * redraws. DrawListView refreshes each row's result and remark text and builds items in the
 * abstraction's header order. It then sets the status text and the virtual size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers;
using Mileria.GXW3.Controller.Comparison.Managed.Creators;
using Mileria.GXW3.Controller.Comparison.Managed.Creators.Device.Memory;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.Comparison;
using Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.PAC;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Exception.Managed;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.Device.Memory
{
	public class DeviceMemorySummaryControl<TAbstraction>
		: SummaryControl<TAbstraction>
		where TAbstraction : DeviceMemorySummaryAbstraction, new()
	{
		#region Controlの実装

		/**
			@brief 画像を取得する
			@return 画像
		*/
		public override Image Icon {
			get {
				return _abstraction.Icon;
			}
		}

		/**
			@brief 初期更新を行う
			@param e 解析結果情報
			@param colorFont 色フォント情報
		*/
		public override void InitialUpdate(IBaseResult e, IColorFontInfo colorFont) {
			IComparer comparer;
			// The comparer is fetched by the result's ComparerKey, so that key must already be
			// set. The outcome is stored in CompareResult before controls are created and drawn.
			_sProvider.ProvideService(out comparer, e.ComparerKey);
			e.CompareResult = comparer.CompareDetail(e.Id);
			InitialCreateControls(e);
			_abstraction.UpdateColorFont(colorFont);
			// Layout is suspended while items are built and the columns are sized to their
			// headers.
			_presentation.ListView.SuspendLayout();
			DrawListView();
			_presentation.ListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
			_presentation.ListView.ResumeLayout(false);
			_presentation.ListView.PerformLayout();
		}

		/**
			@brief 各種データの更新処理を行う
			@param e 解析結果情報
			@param colorFont 色フォント情報
		*/
		public override void Update(IBaseResult e, IColorFontInfo colorFont) {
			IListType listType = _abstraction.ResultList;
			List<Tuple<string,string>> item = new List<Tuple<string,string>>(){
				Tuple.Create("SrcDataName", e.SrcDataLabel),
				Tuple.Create("DstDataName", e.DestDataLabel)
			};
			// The summary row is the first one whose SrcDataName and DstDataName match the
			// result's data labels.
			int FoundRow = listType.FindFirstResult(item);
			int ResultStatus = e.CompareResult;

			// An ONLY_DEST result also clears the row's source id to 0 and empties its source
			// name. DIFF, COMMON and UNKNOWN update only the status, text and remark. Any other
			// status leaves the row unchanged.
			if ((int)ComparisonType.ONLY_DEST == ResultStatus) {
				listType.SetItem(FoundRow, "SrcElementId", "0");
				listType.SetItem(FoundRow, "SrcDataName", string.Empty);
				listType.SetItem(FoundRow, "ResultStatus", ResultStatus.ToString());
				listType.SetItem(FoundRow, "ResultStatusText", _abstraction.GetResultText(ResultStatus));
				listType.SetItem(FoundRow, "RemarkText", _abstraction.GetRemarkText(ResultStatus));
			} else {
				if ((int)ComparisonType.DIFF == ResultStatus || (int)ComparisonType.COMMON == ResultStatus || (int)ComparisonType.UNKNOWN == ResultStatus) {
					listType.SetItem(FoundRow, "ResultStatus", ResultStatus.ToString());
					listType.SetItem(FoundRow, "ResultStatusText", _abstraction.GetResultText(ResultStatus));
					listType.SetItem(FoundRow, "RemarkText", _abstraction.GetRemarkText(ResultStatus));
				}
			}
			_abstraction.UpdateColorFont(colorFont);
			_presentation.ListView.SuspendLayout();
			// The virtual size and cache are emptied first because DrawListView appends to the
			// cache; without this, each Update would add a second copy of every row.
			_presentation.ListView.VirtualListSize = 0; // リストビューをクリア
			_presentation.ListView.ListViewItemCache.Clear();
			_presentation.ListView.Update();
			DrawListView();
			_presentation.ListView.ResumeLayout(false);
			_presentation.ListView.PerformLayout();
		}

		/**
			@brief 色・フォントの指定に合わせてリストビューを描画する
		*/
		protected override void DrawListView() {
			_presentation.ListView.Font = _abstraction.Font;
			IListType listType = _abstraction.ResultList;
			// Every row must hold ResultStatus, Number, DevCode and DevName cells.
			for (int Index = 0; Index < listType.GetCount(); ++Index) {
				Dictionary<string, string> List = _abstraction.ResultList.At(Index);

				// 以降で使うのでキャッシュしておく
				int ResultStatus = List["ResultStatus"].ToInt();

				// 検索結果文字列を更新しておく
				List["ResultStatusText"] = _abstraction.GetResultText(ResultStatus);

				// リマーク文字列を更新しておく
				List["RemarkText"] = _abstraction.GetRemarkText(ResultStatus);

				// リストアイテム作成
				ListViewItem lviItem = new ListViewItem(new string[] {
					List["Number"],
					List["DevCode"],
					List["DevName"],
					_abstraction.GetResultText(ResultStatus),
					List["RemarkText"]
				});

				lviItem.UseItemStyleForSubItems = true;
				lviItem.Tag = (ResultStatus);
				// The item carries its status, and its first subitem carries a 1-based row number,
				// so index 0 gets 1.
				lviItem.SubItems[0].Tag = Index + 1;
				lviItem = DrawRowColor(lviItem);
				_presentation.ListView.ListViewItemCache.Add(lviItem);
			}
			// ステータスメッセージを表示します。
			_abstraction.SetStatusText();

			// Set last so the virtual size equals the number of items just cached.
			_presentation.ListView.VirtualListSize = _presentation.ListView.ListViewItemCache.Count;
		}
		#endregion
	}
}

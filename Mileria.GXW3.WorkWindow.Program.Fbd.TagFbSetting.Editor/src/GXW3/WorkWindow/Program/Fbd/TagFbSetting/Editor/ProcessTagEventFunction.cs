/*
 * Exposes one combo-box setting, the setting element's per-scan transaction count, to a property
 * grid. The constructor fixes the control names, the string ID that keys the value and the control
 * type. GetComBoxItemList supplies the fixed choices, GetCurrentValue reads the element's value as
 * text, and SetValue writes a chosen value back. Both GetCurrentValue and SetValue go through the
 * platform adapter, so they must be called before Dispose clears it.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    using Exception = System.Exception;
	/// <summary>
	/// 1スキャン当り 通信工数
	/// </summary>
	internal class ProcessTagEventFunction : IPrivateFunction, IDisposable
	{
		/// <summary>抑止しているリソースが解放されているかどうかを表す値を取得します。</summary>
		private bool m_disposed;

		/// <summary>プラットフォームアダプタ オブジェクト</summary>
		private TagFbPlatformAdapter m_platformAdapter;

		/// <summary>選択された値の「文字」の文字列を保持するタグ定義通信数工数ラベルの名前を取得、設定します。</summary>
		public String LabelCtrlName { get; set; }

		/// <summary>選択された値の「数値」の文字列を保持するタグ定義通信数工数コンボボックスの名前を取得、設定します。</summary>
		public String SettingCtrlName { get; set; }

		/// <summary>プロパティグリッド用のリソースIDを取得、設定します。</summary>
		public GXW3StringID StringId { get; set; }

		/// <summary>コントロールの種類 プロパティグリッド用を取得、設定します。</summary>
		public CtrlType type { get; set; }

		/// <summary>
		/// コンストラクタ（パラメータ有）
		/// </summary>
		/// <param name="platformAdapter">プラットフォームアダプタ</param>
		public ProcessTagEventFunction(
		  TagFbPlatformAdapter platformAdapter
		  )
		{
			// These names and the string ID are fixed per instance; the string ID is the key
			// SetValue looks up in the result dictionary.
			this.LabelCtrlName = "tagCommTransactionsPerScanlabel";
			this.SettingCtrlName = "tagCommTransactionsPerScanCombo";
			this.StringId = GXW3StringID.MSID_CHECK_PARAM_COMM_GRIDSCAN;
			this.type = CtrlType.Combo;
			// The adapter is kept, not queried here; each read and write fetches the setting
			// element through it again.
			this.m_platformAdapter = platformAdapter;
		}

		/// <summary>
		/// オブジェクト破棄用デストラクタ
		/// </summary>
		~ProcessTagEventFunction()
		{
			// The finalizer passes false so that only the disposed flag is set and no managed
			// reference is touched.
			Dispose(false);
		}

		/// <summary>
		/// 使用しているリソースを解放
		/// </summary>
		/// <param name="disposing">Disposeメソッドを呼び出してリソースを解放するかどうか</param>
		private void Dispose(bool disposing)
		{
			// A second call returns at once, so Dispose can be called more than once.
			if (m_disposed == true)
			{
				return;
			}

			if (disposing == true)
			{
				// Dropping the adapter makes any later GetCurrentValue or SetValue call fail on a
				// null reference.
				m_platformAdapter = null;
			}

			m_disposed = true;
		}


		/// <summary>
		/// 使用しているリソースを解放
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			// Finalization is suppressed because Dispose(true) has already done all the cleanup.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// 「数値」のコンボボックスの各アイテムを返します。
		/// タグ定義グリッドと値が同期しているコンボボックスのデータを取得します。
		/// </summary>
		/// <returns>リスト</returns>
		public List<Int32> GetComBoxItemList()
		{
			// The same static list is returned on every call, with the choices 20, 50, 100 and 200
			// in that order.
			return ITEM_LIST;
		}

		/// <summary>
		/// 現在の値を取得
		/// </summary>
		/// <returns></returns>
		public String GetCurrentValue()
		{
			// The numeric value is turned into decimal text, for example 100 becomes "100", to
			// match the combo-box entries.
			return m_platformAdapter.GetTagFbSettingElement().GetTagCommTransactionsPerScan().ToString();
		}

		/// <summary>
		/// PGへの値の設定
		/// </summary>
		/// <param name="resultDic">value</param>
		public void SetValue(Dictionary<GXW3StringID, String> resultDic)
		{
			try
			{
				// A missing key throws KeyNotFoundException, which the catch below absorbs, so the
				// element keeps its old value.
				String value = resultDic[this.StringId];
				// Int16.Parse rejects non-numeric or out-of-range text, such as "40000"; that
				// exception is absorbed too, and the element is not changed.
				this.m_platformAdapter.GetTagFbSettingElement().SetTagCommTransactionsPerScan(Int16.Parse(value));
			}
			catch (Exception)
			{

			}
		}

		/// <summary>コンボボックスの選択肢</summary>
		private static readonly List<Int32> ITEM_LIST = new List<Int32>() { 20, 50, 100, 200 };
	}
}

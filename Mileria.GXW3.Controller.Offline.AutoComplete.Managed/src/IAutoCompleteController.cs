using System;
using System.Collections.Generic;
using Mileria.GXW3.ServiceBus.Managed;
using System.Windows.Forms;
using Mileria.GXW3.AppEnvironment.Managed;
using System.Drawing;


namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
    /// <summary>
	/// 自動補完のサービスバスのインターフェイス
	/// </summary>
	public interface IAutoCompleteController : IService, IVersionable, IDisposable 
	{
		/// <summary>
		/// 表示リクエストを取得するインターフェイスを設定
		/// </summary>
		/// <param name="callback">コールバックインターフェイス</param>
		void Register(IAutoCompleteCallback callback);


		/// <summary>
		/// 自動補完リスト表示の通知
		/// </summary>
		/// <param name="token">トークン</param>
		/// <param name="subToken">サブトークン</param>
		void Show(String token, String subToken);
        /// <summary>
        /// 自動補完一覧表示
        /// </summary>
        /// <param name="bAllData">全データを表示するか</param>
        void AutoCompleteDisplayRequest(bool bAllData);

		/// <summary>
		/// 非表示の通知
		/// </summary>
		void Hide();

		/// <summary>
		/// データ作成
		/// </summary>
		/// <param name="type">AutoCompleteDataType参照</param>
        /// <param name="subTypes">サブデータタイプ</param>
        /// <param name="initData">初期化データ</param>
        void CreateData(Int32 type, System.Collections.Generic.Dictionary<int, int> subTypes, object initData);

		/// <summary>
		/// ビジブル状態取得
		/// </summary>
		/// <returns>true ビジブル状態</returns>
		Boolean IsVisible();

		/// <summary>
		/// LDArgmentBoxの設定
		/// </summary>
		/// <param name="ldArgmentBox">LDArgmentBox</param>
		void SetLDArgmentBox(System.Windows.Forms.Form ldArgmentBox);

        /// <summary>
        /// 引数のPointがAutoCompleteFormに含まれているかチェック
        /// </summary>
        /// <param name="mousePoint">チェック対象の座標</param>
        /// <returns>含んでいるかどうか</returns>
        bool IsMouseInAutoDialog(Point mousePoint);

        /// <summary>
        /// Filter 入力文字列が対象文字列に完全に一致しているかどうか
        /// </summary>
        /// <param name="Filter">入力文字列</param>
        /// <param name="m_elementID">命令ID</param>
        bool IsInstruction(string Filter, ulong m_elementID);

        /// <summary>
        /// Deleteキーの処理
        /// </summary>
        void DeleteKey();
        /// <summary>
        /// 自動補完リストの表示・非表示
        /// </summary>
        void UpdateVisibility();

        /// <summary>
        /// 特定種別のラベルクラス情報を設定
        /// </summary>
        /// <param name="type">種別</param>
        /// <param name="bEnableJudgeExAccess">専用リンクデバイスをスコアに反映するかどうか</param>
        /// <param name="uiExcludeClass">除外対象ラベルクラス</param>
        void SetLabelClassExclusionInfo(int type, Boolean bEnableJudgeExAccess, UInt32 uiExcludeClass);

        /// <summary>
        /// 特定種別のデータをインスタンス化
        /// </summary>
        /// <param name="type">AutoCompleteDataType</param>
        void CreateInstance(int type);

        /// <summary>
        /// IFを開くために必要なデータの準備を行います
        /// </summary>
        /// <param name="DataType">AutoCompleteDataType</param>
        /// <param name="subTypes">数値で比較する場合に指定する</param>
        /// <param name="Context">数値以外で比較する場合などで使用する</param>
        /// <param name="Filter">フィルター文字列</param>
        /// <param name="bShowAllData">全データを表示するかどうか</param>
        /// <param name="bInstantiatedAutoCompleteData">インスタンス化済みかどうか</param>
        /// <returns>自動補完の表示対象名称リスト</returns>
        List<string> PrepareDataForOpenIF(Int32 DataType, Dictionary<int, int> subTypes, object Context, string Filter, Boolean bShowAllData, ref Boolean bInstantiatedAutoCompleteData);
    }
}
